/*
 * Groups four independent boolean value-filter flags, each of which is false unless set.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class ValueConditions
    {
        public bool OutOfTolerance { get; set; }
        public bool OutOfWarningLimit { get; set; }
        public bool WithActualValuesOnly { get; set; }
        public bool EvaluateLastMeasurementOnly { get; set; }
    }
}
