/*
 * Exception that carries only a message describing a target state violation.
 */
using System;

namespace CommonServices.StateMachineService
{
    public class TargetStateViolation : Exception
    {
        public TargetStateViolation(string message) :
            base(message)
        { 
        }

    }
}
