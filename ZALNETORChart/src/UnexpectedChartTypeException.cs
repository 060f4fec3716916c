/*
 * An exception that carries only a message, passed to BaseChartsException.
 */
using System;

namespace ZALNETOR.Chart
{
    public class UnexpectedChartTypeException : BaseChartsException
    {
        public UnexpectedChartTypeException(String message) : base(message) { }
    }
}
