<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Bootstrap controls</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
