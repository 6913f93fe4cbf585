// Stand-in for the ATL globals of a mixed-mode C++/CLI DLL that the decompiler left nameless:
// au/at cache the Win9x test of SelectThunk, hs is CSimpleStringT::CloneData.
internal partial class Module {
    public static uint au;

    public static bool at;

    public static unsafe ATL.CStringData* hs(ATL.CStringData* pData) {
        StringDataAddRef(pData);
        return pData;
    }
}
