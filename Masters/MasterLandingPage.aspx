<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Masters</title></head>
<body>
    <h2>Masters</h2>
    <p>You have no rights to the page you asked for.</p>
</body>
</html>
