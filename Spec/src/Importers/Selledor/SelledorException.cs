/*
 * Exception that carries only a message and adds nothing beyond the base Exception.
 */
using System;

namespace Spec.Importers.Selledor
{
    public class SelledorException : Exception
    {
        public SelledorException(string message) : base(message)
        {
        }
    }
}
