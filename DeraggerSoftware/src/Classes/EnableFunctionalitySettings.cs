/*
 * Declares a serializable settings type with no fields, whose constructor and whose session-load
 * and default-copy methods all have empty bodies, so none of them change any state.
 */
using System;

namespace DeraggerSoftware.Classes
{
    [Serializable()]
    class EnableFunctionalitySettings
    {
        public EnableFunctionalitySettings()
        {
        }

        public void LoadSessionDataFromDeragger()
        {
            
        }

        public void CopyValuesToDefaults()
        {
            
        }
    }
}
