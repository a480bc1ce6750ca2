/*
 * Exception type for validation failures that carries no message or inner exception.
 */
using System;

namespace KCollect.ExceptionHandling
{
    public class ValidationException:Exception
    {
        public ValidationException()
        {
        }
    }
}
