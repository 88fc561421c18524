/*
 * Message-only ApplicationException subclass, marked serializable, that signals a failed process.
 */
using System;

namespace ExpenseSample.Business.Framework
{
    [Serializable()]
    public class ProcessFailedException : ApplicationException
    {
        public ProcessFailedException(string message) : base(message)
        {
        }
    }
}
