// TEMPORARY build scaffold: stands for mdiAIR (src/FormSys/mdiAIR.cs) until that file compiles into the build.
// It is removed in the same commit that lists mdiAIR.cs in src/PRINONEX.csproj.
namespace PRINONEX.FormSys
{
    public partial class mdiAIR : System.Windows.Forms.Form
    {
        public System.Windows.Forms.StatusStrip stbMessage = new System.Windows.Forms.StatusStrip();
    }
}
