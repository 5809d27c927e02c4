// Stand-in for the fingerprint reader's SDK (NBioBSP), written from the calls that
// frmCadBiometria makes. No reader is attached here: OpenDevice always succeeds and each
// Capture takes a new random sample, whose text form is that sample in Base64.
using System;

namespace NITGEN.SDK.NBioBSP
{
    public class NBioAPI
    {
        private static readonly Random sorteio = new Random();

        public class Type
        {
            public static class DEVICE_ID
            {
                public const short AUTO_DETECT = 255;
            }

            public class HFIR
            {
                internal byte[] amostra;
            }

            public class FIR_TEXTENCODE
            {
                public string TextFIR;
            }
        }

        /// <summary>
        /// Returns 0, the SDK's success code.
        /// </summary>
        public uint OpenDevice(short deviceId)
        {
            return 0;
        }

        public uint Capture(out Type.HFIR hFIR)
        {
            hFIR = new Type.HFIR { amostra = new byte[404] };
            lock (sorteio)
            {
                sorteio.NextBytes(hFIR.amostra);
            }
            return 0;
        }

        public uint GetTextFIRFromHandle(Type.HFIR hFIR, out Type.FIR_TEXTENCODE textFIR, bool isWideChar)
        {
            textFIR = new Type.FIR_TEXTENCODE { TextFIR = Convert.ToBase64String(hFIR.amostra) };
            return 0;
        }
    }
}
