// Stand-in for the native side of LogicCommon (the HASP licence DLL): its MFC application object
// CLogicCommonApp : CWinApp. Only passed by pointer, so it is opaque here. The HASP functions themselves
// are the bodiless natives of 009_crt/src/internal/__thunk/16.cs and stay without a body.
internal struct CLogicCommonApp {
}
