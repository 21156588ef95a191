<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>登录失败</title>
</head>
<body>
    <p>登录失败：用户名或密码错误，或该操作员已无效。</p>
    <p><a href="login.aspx">重新登录</a></p>
</body>
</html>
