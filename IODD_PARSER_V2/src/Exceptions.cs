/*
 * IODDException, IODDVariableException and IODDProcessDataException each pass a message to
 * System.Exception and add nothing else, so callers can catch each kind separately.
 */
using System;

namespace IODD_PARSER_V2
{
    class IODDException : Exception
    {
        public IODDException(string message) : base(message)
        {

        }
    }

    class IODDVariableException : Exception
    {
        public IODDVariableException(string message) : base(message)
        {
        }
    }

    class IODDProcessDataException : Exception
    {
        public IODDProcessDataException(string message) : base(message)
        {
        }
    }
}
