<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>后台管理</title>
</head>
<frameset cols="180,*">
    <frame name="menu" src="menu.aspx" />
    <frame name="main" src="Admin/admin_admin.aspx" />
</frameset>
</html>
