/*
 * Holds private state for the settlements form: an id, a screen rectangle with separate x and y
 * ratios, tab positions 1 to 3 for driver settlement, dispatcher settlement and manage, and a
 * dispatcher count starting at zero.
 */
using SyneRex.BusinessLogic.settlements;
using static SyneRex.BusinessLogic.settlements.settleDispatcher;
using static SyneRex.BusinessLogic.settlements.settleDriver;
using MaterialSkin;
using MaterialSkin.Controls;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRex.UI {
    public partial class frmSettlements : Form {

        private int id;

        private Rectangle screenSize;
        private double xRatio;
        private double yRatio;

        private int driverSettlementTabIndex = 1;
        private int dispatcherSettlementTabIndex = 2;
        private int manageTabIndex = 3;

        private int dispatchersTotalCount = 0;
    }
}
