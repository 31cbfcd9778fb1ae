// Stand-in for the maker's VB helper library JVBCommon (can't be had here), known under two names.
namespace JAYA.VB { }
namespace ZALVINOR.VB { }
