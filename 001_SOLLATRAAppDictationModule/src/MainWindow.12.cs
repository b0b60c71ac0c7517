using System.Windows.Forms;
using DSS.Module.Common;
using DSS.Module.DB;
using DSS.Module.Common.Component;
using DSSLogger;
using DSS.Module.GUIResource;
using DSS.Module.Device;

using DSS.Module.Common.Resource;
using DSS.Module.GUIResource.Object;
using DSS.Module.IM_230.Object;
using DSS.Module.RTF2EMR.Control;
using DSS.Module.OptionManager;

namespace SOLLATRA.App.DictationModule
{
	public partial class MainWindow : Form
	{
        private enum WaitProcess
        {
            SendAndReceiving,
            Uploading,
            NonProcess
        }
    }
}
