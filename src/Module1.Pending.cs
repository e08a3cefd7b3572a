using System;
using Belvidor;

internal partial class Module1
{
    internal static unsafe TagsProp* aof;

    internal static int aoh;

    internal static bool apz;

    internal static unsafe int bip(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int biq(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bir(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bis(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bit(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int biv(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int biw(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bix(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjq(TRONICCLASS* self, Cfg_RotCod* cfg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjr(TRONICCLASS* self, Cdg_RotCod* cdg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjs(TRONICCLASS* self, Cdg_RotCod* cdg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjt(TRONICCLASS* self, uint* checkSum, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bju(TRONICCLASS* self, Open1* open, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjv(TRONICCLASS* self, RTC1* rtc, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

    internal static unsafe int bjw(TRONICCLASS* self, Status1* status, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[tronic]");
    }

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

    internal static unsafe int bfd(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bff(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bfg(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bfi(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bfl(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bfp(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int bfh(MIFARECLASS* self, int block, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bmd(UTILITIY* self, byte model)
    {
        throw new NotImplementedException("[mifare-lock]");
    }

    internal static unsafe int auc(DE620MIFDESCLASS* self)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aug(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool auh(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool auk(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aul(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe int aum(DE620MIFDESCLASS* self)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool auq(DE620MIFDESCLASS* self, sbyte block)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool aut(DE620MIFDESCLASS* self, sbyte block)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe void avn(DE620MIFDESCLASS* self, DesfireApp* desfBuffer, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe void avo(DE620MIFDESCLASS* self, Sectors* buffer, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe int DEA_Wakeup_Req(int handle, int* outLen, byte* buffer)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe int DEA_AntiSelLevel(int handle, int* outLen, byte* buffer)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe void bll(UTILITIY* self, Sectors* sectors)
    {
        throw new NotImplementedException("[de620-sectors]");
    }

    internal static unsafe string bls(UTILITIY* self, sbyte* uid)
    {
        throw new NotImplementedException("[production]");
    }

    internal static unsafe void bia(SQLite_OP* self, sbyte* dir)
    {
        // [uid-db]
    }

    internal static unsafe void bib(SQLite_OP* self, sbyte* dir)
    {
        // [uid-db]
    }

    internal static unsafe int bid(SQLite_OP* self, sbyte* s, int of, sbyte* uidBytes)
    {
        throw new NotImplementedException("[uid-db]");
    }

    internal static unsafe void* bpa(uint size)
    {
        throw new NotImplementedException("[uid-db]");
    }
}
