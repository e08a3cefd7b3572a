using Belvidor;

/*
 * The Elock's and the key's steps, over the Tronic's layout (Module1.Tronic.cs): Valtabex1 bytes
 * at their own offsets of the device's regions.
 *   Elock (awt reads, axa writes): each step is the Tronic's of the same part: configuration
 *   (awu, axb as bip, biv); codes (awv, axc as biq, biw); state (aww as bir); clock (awx as bis);
 *   opening block (awy, axd as bit, bix).
 *   Key (baz reads, bbg writes): settings region 0, 0 to 19 (bba, bbh); code settings region 0,
 *   20 to 56 (bbb, bbi); codes region 3, 57 to 68 (bbc, bbj); opening block region 0, 89 to 93
 *   (bbd, bbk); key type region 3, 119 (bbe, bbl); the five key codes region 3, 120 to 139 (bbf,
 *   bbm).
 */
internal partial class Module1
{
    /// <summary>
    /// Reads the Elock's configuration.
    /// </summary>
    internal static unsafe int awu(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return bip(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's codes: master, inspection and user, then the key type and key codes.
    /// </summary>
    internal static unsafe int awv(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return biq(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's state.
    /// </summary>
    internal static unsafe int aww(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return bir(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's clock.
    /// </summary>
    internal static unsafe int awx(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return bis(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the Elock's opening block.
    /// </summary>
    internal static unsafe int awy(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return bit(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's configuration.
    /// </summary>
    internal static unsafe int axb(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return biv(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's codes.
    /// </summary>
    internal static unsafe int axc(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return biw(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Writes the Elock's opening block.
    /// </summary>
    internal static unsafe int axd(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return bix(null, ELPRO, Conn, n);
    }

    /// <summary>
    /// Reads the key's settings.
    /// </summary>
    internal static unsafe int bba(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 0, 20, false);
    }

    /// <summary>
    /// Reads the key's code settings.
    /// </summary>
    internal static unsafe int bbb(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 20, 57, false);
    }

    /// <summary>
    /// Reads the key's master, inspection and user codes.
    /// </summary>
    internal static unsafe int bbc(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 57, 69, false);
    }

    /// <summary>
    /// Reads the key's opening block.
    /// </summary>
    internal static unsafe int bbd(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 89, 94, false);
    }

    /// <summary>
    /// Reads the key's type.
    /// </summary>
    internal static unsafe int bbe(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 119, 120, false);
    }

    /// <summary>
    /// Reads the key's five codes.
    /// </summary>
    internal static unsafe int bbf(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 120, 140, false);
    }

    /// <summary>
    /// Writes the key's settings.
    /// </summary>
    internal static unsafe int bbh(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 0, 20, true);
    }

    /// <summary>
    /// Writes the key's code settings.
    /// </summary>
    internal static unsafe int bbi(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 20, 57, true);
    }

    /// <summary>
    /// Writes the key's master, inspection and user codes.
    /// </summary>
    internal static unsafe int bbj(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 57, 69, true);
    }

    /// <summary>
    /// Writes the key's opening block.
    /// </summary>
    internal static unsafe int bbk(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, KEYPRO, 89, 94, true);
    }

    /// <summary>
    /// Writes the key's type.
    /// </summary>
    internal static unsafe int bbl(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 119, 120, true);
    }

    /// <summary>
    /// Writes the key's five codes.
    /// </summary>
    internal static unsafe int bbm(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 3, KEYPRO, 120, 140, true);
    }
}
