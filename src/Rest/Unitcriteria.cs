/*
 * A pair of strings passed to UpdateSetting and returned by GetSetting. The parameterless
 * constructor leaves both UnitKey and UnitValue null.
 */
namespace Zenlelio.WELVIREL.Cmm.CmmService.Rest
{
    public class Unitcriteria
    {
        public Unitcriteria(string unitKey, string unitValue)
        {
            UnitKey = unitKey;
            UnitValue = unitValue;
        }

        public Unitcriteria()
        {

        }
        public string UnitKey { get; set; }
        public string UnitValue { get; set; }
    }
}
