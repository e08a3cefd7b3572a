using Belvidor;

/*
 * The Elock's and the key's steps, over the Tronic's layout (Module1.Tronic.cs): Valtabex1 bytes
 * at their own offsets of the device's regions.
 *   Elock (ElockRead reads, ElockWrite writes): each step is the Tronic's of the same part:
 *   configuration (ElockReadConfiguration, ElockWriteConfiguration as TronicReadConfiguration,
 *   TronicWriteConfiguration); codes (ElockReadCodes, ElockWriteCodes as TronicReadCodes,
 *   TronicWriteCodes); state (ElockReadState as TronicReadState); clock (ElockReadClock as
 *   TronicReadClock); opening block (ElockReadOpening, ElockWriteOpening as TronicReadOpening,
 *   TronicWriteOpening).
 *   Key (KeyRead reads, KeyWrite writes): settings region 0, 0 to 19 (KeyReadSettings,
 *   KeyWriteSettings); code settings region 0, 20 to 56 (KeyReadCodeSettings,
 *   KeyWriteCodeSettings); codes region 3, 57 to 68 (KeyReadCodes, KeyWriteCodes); opening block
 *   region 0, 89 to 93 (KeyReadOpening, KeyWriteOpening); key type region 3, 119 (KeyReadKeyType,
 *   KeyWriteKeyType); the five key codes region 3, 120 to 139 (KeyReadKeyCodes, KeyWriteKeyCodes).
 */
internal partial class Module1
{
    /// <summary>
    /// Reads the Elock's configuration.
    /// </summary>
    internal static unsafe int ElockReadConfiguration(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadConfiguration(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's codes: master, inspection and user, then the key type and key codes.
    /// </summary>
    internal static unsafe int ElockReadCodes(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadCodes(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's state.
    /// </summary>
    internal static unsafe int ElockReadState(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadState(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's clock.
    /// </summary>
    internal static unsafe int ElockReadClock(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadClock(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's opening block.
    /// </summary>
    internal static unsafe int ElockReadOpening(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadOpening(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's configuration.
    /// </summary>
    internal static unsafe int ElockWriteConfiguration(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicWriteConfiguration(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's codes.
    /// </summary>
    internal static unsafe int ElockWriteCodes(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicWriteCodes(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's opening block.
    /// </summary>
    internal static unsafe int ElockWriteOpening(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicWriteOpening(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the key's settings.
    /// </summary>
    internal static unsafe int KeyReadSettings(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 0, 20, false);
    }

    /// <summary>
    /// Reads the key's code settings.
    /// </summary>
    internal static unsafe int KeyReadCodeSettings(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 20, 57, false);
    }

    /// <summary>
    /// Reads the key's master, inspection and user codes.
    /// </summary>
    internal static unsafe int KeyReadCodes(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 57, 69, false);
    }

    /// <summary>
    /// Reads the key's opening block.
    /// </summary>
    internal static unsafe int KeyReadOpening(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 89, 94, false);
    }

    /// <summary>
    /// Reads the key's type.
    /// </summary>
    internal static unsafe int KeyReadKeyType(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 119, 120, false);
    }

    /// <summary>
    /// Reads the key's five codes.
    /// </summary>
    internal static unsafe int KeyReadKeyCodes(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 120, 140, false);
    }

    /// <summary>
    /// Writes the key's settings.
    /// </summary>
    internal static unsafe int KeyWriteSettings(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 0, 20, true);
    }

    /// <summary>
    /// Writes the key's code settings.
    /// </summary>
    internal static unsafe int KeyWriteCodeSettings(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 20, 57, true);
    }

    /// <summary>
    /// Writes the key's master, inspection and user codes.
    /// </summary>
    internal static unsafe int KeyWriteCodes(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 57, 69, true);
    }

    /// <summary>
    /// Writes the key's opening block.
    /// </summary>
    internal static unsafe int KeyWriteOpening(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 89, 94, true);
    }

    /// <summary>
    /// Writes the key's type.
    /// </summary>
    internal static unsafe int KeyWriteKeyType(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 119, 120, true);
    }

    /// <summary>
    /// Writes the key's five codes.
    /// </summary>
    internal static unsafe int KeyWriteKeyCodes(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 120, 140, true);
    }
}
