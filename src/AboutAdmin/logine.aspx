<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>请登录</title>
</head>
<body>
    <p>您尚未登录或登录失败，请重新登录。</p>
    <p><a href="login.aspx" target="_top">返回登录</a></p>
</body>
</html>
