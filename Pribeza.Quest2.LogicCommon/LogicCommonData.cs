using System.Runtime.InteropServices;

namespace Pribeza.Quest2.LogicCommon {
    public class LogicCommonData {
        public static void QCInitialize() {
            Module.__crt_dll_initialize();
        }

        public static void QCTerminate() {
            Module.__crt_dll_terminate();
        }

        private LogicCommonData() {
        }

        public static bool IsLimitSet(ushort wLimit) {
            return Module.IsLimitSetNative(wLimit);
        }

        public static uint GetHaspID() {
            return Module.GetHaspIDNative();
        }

        public static bool ReadKeyData() {
            return ReadKeyData(2);
        }

        public static bool ReadKeyData(int nKeyType) {
            return Module.ReadKeyDataNative(nKeyType);
        }

        public static bool IsValidVersion() {
            return Module.IsValidVersionNative();
        }

        public static bool IsValidKeySignature() {
            return Module.IsValidKeySignatureNative();
        }

        public static bool IsValidMemorySignature() {
            return Module.IsValidMemorySignatureNative();
        }

        public static unsafe bool EncodeData(uint dataSize, [In] [Out] ref byte[] baResult) {
            byte* buffer = (byte*)Module.AllocateBuffer(dataSize);
            for (uint index = 0u; index < dataSize; index++) {
                buffer[index] = baResult[(int)index];
            }
            bool result = Module.EncodeDataNative(buffer, dataSize);
            for (uint index = 0u; index < dataSize; index++) {
                baResult[(int)index] = buffer[index];
            }
            return result;
        }

        public static unsafe bool DecodeData(uint dataSize, [In] [Out] ref byte[] baResult) {
            byte* buffer = (byte*)Module.AllocateBuffer(dataSize);
            for (uint index = 0u; index < dataSize; index++) {
                buffer[index] = baResult[(int)index];
            }
            bool result = Module.DecodeDataNative(buffer, dataSize);
            for (uint index = 0u; index < dataSize; index++) {
                baResult[(int)index] = buffer[index];
            }
            return result;
        }

        public static ushort GetLicenceType() {
            return Module.IsLimitSetNative(1) ? (ushort)1 : (ushort)3;
        }

        public static ushort GetWSLimit() {
            return Module.GetWSLimitNative();
        }

        public static ushort GetDSLimit() {
            return Module.GetDSLimitNative();
        }

        public static ushort GetAPointLimit() {
            return Module.GetAPointLimitNative();
        }

        public static ushort GetKeyLimit() {
            return Module.GetKeyLimitNative();
        }

        public static ushort GetDevTypesMask() {
            return Module.HasDevType(1) ? (ushort)1 : (ushort)0;
        }

        public static ushort GetAddSystemsMask() {
            ushort mask = 0;
            for (int bit = 0; bit < 5; bit++) {
                if (Module.HasAddSystem((ushort)(1 << bit))) {
                    mask = (ushort)(mask | (1 << bit));
                }
            }
            return mask;
        }
    }
}
