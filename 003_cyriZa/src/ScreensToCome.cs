// Screens FrmMain opens that are not written yet (each comes with its own issue). Each class here only
// lets FrmMain build: an empty MDI child with the screen's name and caption. Whoever writes one of these
// screens removes its class from this file.
using DevComponents.DotNetBar;

namespace cyriZa.sys
{
    public class FrmUsers : Office2007Form { public FrmUsers() { Name = "FrmUsers"; Text = "用户管理"; } }

    public class FrmCharacter : Office2007Form { public FrmCharacter() { Name = "FrmCharacter"; Text = "角色管理"; } }

    public class FrmsysConfig : Office2007Form { public FrmsysConfig() { Name = "FrmsysConfig"; Text = "系统配置"; } }

    public class Frmwx : Office2007Form { public Frmwx() { Name = "Frmwx"; Text = "微信用户"; } }
}

namespace cyriZa.Lableldesign
{
    public class FrmTemplate : Office2007Form { public FrmTemplate() { Name = "FrmTemplate"; Text = "模板设计"; } }
}

namespace cyriZa.RFIDUnmanned
{
    public class FrmAlarmLog : Office2007Form { public FrmAlarmLog() { Name = "FrmAlarmLog"; Text = "报警记录查询"; } }
}

namespace cyriZa.basis
{
    public class FrmPositions : Office2007Form { public FrmPositions() { Name = "FrmPositions"; Text = "货位管理"; } }

    public class FrmWarehouse : Office2007Form { public FrmWarehouse() { Name = "FrmWarehouse"; Text = "仓库管理"; } }

    public class FrmCargoarea : Office2007Form { public FrmCargoarea() { Name = "FrmCargoarea"; Text = "货区管理"; } }
}

namespace cyriZa.Storage
{
    public class FrmExcelImport : Office2007Form { public FrmExcelImport() { Name = "FrmExcelImport"; Text = "物资批量导入"; } }

    public class FrmStorages : Office2007Form { public FrmStorages() { Name = "FrmStorages"; Text = "物资采购"; } }

    public class FrmPrint : Office2007Form { public FrmPrint() { Name = "FrmPrint"; Text = "批量发卡"; } }

    public class FrmInboundrecord : Office2007Form { public FrmInboundrecord() { Name = "FrmInboundrecord"; Text = "归还记录"; } }

    public class FrmShippingNotice : Office2007Form { public FrmShippingNotice() { Name = "FrmShippingNotice"; Text = "出库通知"; } }

    public class FrmOutboundrecord : Office2007Form { public FrmOutboundrecord() { Name = "FrmOutboundrecord"; Text = "领用记录"; } }

    public class FrmStocks : Office2007Form { public FrmStocks() { Name = "FrmStocks"; Text = "即时库存"; } }

    public class FrmBorrow : Office2007Form { public FrmBorrow() { Name = "FrmBorrow"; Text = "领用"; } }
}
