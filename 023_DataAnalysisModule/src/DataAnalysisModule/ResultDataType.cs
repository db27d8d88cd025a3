/*
 * Defines two plain data holders for one step of a ramp or PFC test. Each holds a direction flag
 * plus maximum, minimum and average error, and the PFC holder adds the same three values as
 * percentages. Each property reads and writes its own backing field with no checks, so negative or
 * NaN values are stored as given. The three errors follow the max, min, average order of the
 * arrays returned by RampTestResultCalculatorUtil, but nothing here fills them.
 */
namespace DataAnalysisModule
{
    /// <summary>
    /// Summary description for RampTestStepResult.
    /// </summary>
    public class RampTestStepResult
    {
        /// <summary>
        /// Defaults to false, so a new result reads as not up until IsUp is set. Every float field
        /// starts at 0.
        /// </summary>
        private bool m_bUp = false;
        private float m_MaxError;
        private float m_MinError;
        private float m_AverageError;

        public bool IsUp
        {
            get
            {
                return m_bUp;
            }
            set
            {
                m_bUp = value;
            }
        }

        public float MaxError
        {
            get
            {
                return m_MaxError;
            }
            set
            {
                m_MaxError = value;
            }
        }

        public float MinError
        {
            get
            {
                return m_MinError;
            }
            set
            {
                m_MinError = value;
            }
        }

        public float AverageError
        {
            get
            {
                return m_AverageError;
            }
            set
            {
                m_AverageError = value;
            }
        }
    }

    /// <summary>
    /// Summary description for PFCTestStepResult.
    /// </summary>
    public class PFCTestStepResult
    {
        private bool m_bUp = false;
        private float m_MaxError;
        private float m_MinError;
        private float m_AverageError;
        /// <summary>
        /// The percent fields are independent of the absolute errors; nothing keeps the two sets
        /// consistent.
        /// </summary>
        private float m_MaxErrorPercent;
        private float m_MinErrorPercent;
        private float m_AverageErrorPercent;

        public bool IsUp
        {
            get
            {
                return m_bUp;
            }
            set
            {
                m_bUp = value;
            }
        }

        public float MaxError
        {
            get
            {
                return m_MaxError;
            }
            set
            {
                m_MaxError = value;
            }
        }

        public float MinError
        {
            get
            {
                return m_MinError;
            }
            set
            {
                m_MinError = value;
            }
        }

        public float AverageError
        {
            get
            {
                return m_AverageError;
            }
            set
            {
                m_AverageError = value;
            }
        }

        public float MaxErrorPercent
        {
            get
            {
                return m_MaxErrorPercent;
            }
            set
            {
                m_MaxErrorPercent = value;
            }
        }

        public float MinErrorPercent
        {
            get
            {
                return m_MinErrorPercent;
            }
            set
            {
                m_MinErrorPercent = value;
            }
        }

        public float AverageErrorPercent
        {
            get
            {
                return m_AverageErrorPercent;
            }
            set
            {
                m_AverageErrorPercent = value;
            }
        }
    }
}
