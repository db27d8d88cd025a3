/*
 * Data holder for one step's results. It keeps the nominal start and end levels and the overshoot
 * and average error as plain floats. T63, T86, Td, stroke time and velocity are nullable, so a
 * result that was not found can be told apart from zero.
 */
using SytaNix;

namespace DataAnalysisModule
{
    public class StepTestStepResult
    {
        private float _maxOvershoot;

        public float MaxOvershoot
        {
            get { return _maxOvershoot; }
            set { _maxOvershoot = value; }
        }

        private float _averageError;

        public float AverageError
        {
            get { return _averageError; }
            set { _averageError = value; }
        }

        private float? _t86;

        public float? T86
        {
            get { return _t86; }
            set { _t86 = value; }
        }

        private float? _t63;

        public float? T63
        {
            get { return _t63; }
            set { _t63 = value; }
        }

        private float? _td;

        public float? Td
        {
            get { return _td; }
            set { _td = value; }
        }

        private float _start;

        public float Start
        {
            get { return _start; }
            set { _start = value; }
        }

        private float _end;

        public float End
        {
            get { return _end; }
            set { _end = value; }
        }

        private float? _strokeTime;

        public float? StrokeTime
        {
            get { return _strokeTime; }
            set { _strokeTime = value; }
        }

        private float? _velocity;

        public float? Velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        /// <summary>
        /// Compares the nominal levels only: a rising step has End above Start, and equal levels
        /// count as not rising.
        /// </summary>
        public bool IsUp()
        {
            return End > Start;
        }

    }
}
