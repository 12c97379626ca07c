namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// Members come in triples of base, Local and FTP. The numbers are implicit from zero, so
    /// inserting one shifts all later values.
    /// </summary>
    public enum DeviceType : int
    {
        Deragger = 0,
        DeraggerLocal,
        DeraggerFTP,
        Keypad,
        KeypadLocal,
        KeypadFTP,
        DeraggerBootloader,
        DeraggerBootloaderLocal,
        DeraggerBootloaderFTP,
        KeypadBootloader,
        KeypadBootloaderLocal,
        KeypadBootloaderFTP,
        RIOFirmware,
        RIOFirmwareLocal,
        RIOFirmwareFTP,
        RIOBootloader,
        RIOBootloaderLocal,
        RIOBootloaderFTP,
        AdvancedKeypad,
        AdvancedKeypadLocal,
        AdvancedKeypadFTP,
        AdvancedKeypadBootloader,
        AdvancedKeypadBootloaderLocal,
        AdvancedKeypadBootloaderFTP,

        // Other names the callers use for the members above: Any and Firmware are the controller
        // firmware looked up both locally and on FTP, as Deragger is. The upload dialog's list
        // (DeraggerFirmware, KeypadFirmware, AdvancedKeypadFirmware) is of the local folder's files.
        Any = Deragger,
        Firmware = Deragger,
        DeraggerFirmware = DeraggerLocal,
        DeraggerPlus = Deragger,
        MiniKeypad = Keypad,
        KeyPad = Keypad,
        AdvKeyPad = AdvancedKeypad,
        KeypadFirmware = KeypadLocal,
        Header_Advanced_Keypad = AdvancedKeypad,
        AdvancedKeypadFirmware = AdvancedKeypadLocal,
        STM32Deragger = Deragger,
        STM32KeypadType1 = Keypad,

        // Named by the program; no file name maps to them.
        Header_Basic_Keypad = 24,
        STM32Integrator,
        IDE,
        WiZnetBootloader
    }

}
