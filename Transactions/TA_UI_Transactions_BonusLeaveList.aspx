<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TA_UI_Transactions_BonusLeaveList.aspx.cs" Inherits="Transactions_TA_UI_Transactions_BonusLeaveList" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Bonus Leave</title></head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="lbl_HeaderBonusLeave" runat="server" /></h2>
        <h3><asp:Label ID="lbl_BonusLeaveAllocation" runat="server" /></h3>
        <h3><asp:Label ID="lbl_BonusLeaveApproval" runat="server" /></h3>
    </form>
</body>
</html>
