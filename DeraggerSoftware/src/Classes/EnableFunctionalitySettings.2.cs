/*
 * Serializable settings class whose constructor, session-load and copy-to-defaults methods all
 * have empty bodies, so calling any of them changes nothing.
 */
namespace DeraggerSoftware.Classes {
    using System;
    
    [Serializable()]
    internal class EnableFunctionalitySettings {
        
        public EnableFunctionalitySettings() {
      
        }
        
        public void LoadSessionDataFromDeragger() {
        }
        
        public void CopyValuesToDefaults() {
      
        }
    }
}
