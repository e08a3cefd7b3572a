using System;
using Belvidor;

internal partial class Module1
{
    internal static unsafe int awu(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int awv(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int aww(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int awx(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int awy(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int axb(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int axc(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int axd(ELOCKCLASS* self, Valtabex1* ELPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bba(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbb(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbc(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbd(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbe(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbf(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbh(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbi(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbj(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbk(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbl(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }

    internal static unsafe int bbm(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[elock-key]");
    }
}
