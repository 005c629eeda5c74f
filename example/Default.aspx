<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bootstrap controls</title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- Mono's page parser can't read the inner collections these controls re-declare
             (Items, Groups, Tabs ...: "Ambiguous match found"), so each control is placed with
             attributes only. The first control's constructor answers with the licence refusal. --%>
        <dx:BootstrapMenu ID="Menu" runat="server" ShowPopOutImages="True" />
        <dx:BootstrapToolbar ID="Toolbar" runat="server" />
        <dx:BootstrapAccordion ID="Accordion" runat="server" EnableAnimation="false" />
        <dx:BootstrapTabControl ID="Tabs" runat="server" ActiveTabIndex="1" />
        <dx:BootstrapPageControl ID="Pages" runat="server" ActiveTabIndex="0" />
        <dx:BootstrapTreeView ID="Tree" runat="server" AllowSelectNode="true" />
        <dx:BootstrapPopupControl ID="Popup" runat="server" HeaderText="Popup" ShowFooter="true" FooterText="Footer" Modal="true" />
        <dx:BootstrapCallbackPanel ID="CallbackPanel" runat="server" HideContentOnCallback="true" />
        <dx:BootstrapFormLayout ID="FormLayout" runat="server" />
        <dx:BootstrapListBox ID="ListBox" runat="server" Rows="5" Caption="Letters" />
        <dx:BootstrapCalendar ID="Calendar" runat="server" Columns="3" Rows="2" />
        <dx:BootstrapBinaryImage ID="BinaryImage" runat="server" EmptyImageUrl="~/empty.png" />
        <dx:BootstrapTextBox ID="TextBox" runat="server" Caption="Name" MaxLength="10" Password="true" />
        <dx:BootstrapComboBox ID="ComboBox" runat="server" Caption="Fruit" />
        <dx:BootstrapDateEdit ID="DateEdit" runat="server" Caption="When" />
        <dx:BootstrapTagBox ID="TagBox" runat="server" Caption="Tags" />
        <dx:BootstrapGridView ID="Grid" runat="server" KeyFieldName="ID" Caption="Products" AutoGenerateColumns="true" />
        <dx:BootstrapCardView ID="CardView" runat="server" KeyFieldName="ID" />
        <dx:BootstrapChart ID="Chart" runat="server" TitleText="Sales" DataSourceUrl="~/data.json" />
        <dx:BootstrapPieChart ID="PieChart" runat="server" DataSourceUrl="~/data.json" />
        <dx:BootstrapPolarChart ID="PolarChart" runat="server" DataSourceUrl="~/data.json" />
        <dx:BootstrapRangeSelector ID="RangeSelector" runat="server" SelectionStart="10" SelectionEnd="20" />
    </form>
</body>
</html>
