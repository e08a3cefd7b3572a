using System;
using Belvidor;

internal partial class Module1
{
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
}
