/*
 * Serializable holder pairing an Expense with an Exception through plain read-write properties,
 * letting callers report which expense a process handled and any error raised.
 */
using System;

using ExpenseSample.Business.Entities;

namespace ExpenseSample.Business.Framework
{
    [Serializable()]
    public class ProcessExecutedArgs
    {
        private Expense _expense;
        private Exception _exception;

        public Exception Exception 
        {
            get { return _exception; }
            set { _exception = value; }
        }

        public Expense Expense 
        {
            get { return _expense; }
            set { _expense = value; }
        }
    }
}
