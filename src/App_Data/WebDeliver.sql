-- WebDeliver 数据库结构与初始数据（SQLite）
CREATE TABLE Admin_Infor (
    nId INTEGER PRIMARY KEY AUTOINCREMENT,
    tAdminName TEXT NOT NULL UNIQUE,
    tPassword TEXT NOT NULL,
    tEmail TEXT NOT NULL DEFAULT '',
    nPower INTEGER NOT NULL DEFAULT 0,
    tChannel TEXT NOT NULL DEFAULT '',
    tLastLoginTime TEXT NOT NULL DEFAULT '',
    tLastLoginIp TEXT NOT NULL DEFAULT ''
);

CREATE TABLE Admin_Channel (
    ChannelId INTEGER PRIMARY KEY AUTOINCREMENT,
    ChannelTitle TEXT NOT NULL,
    ChannelCode TEXT NOT NULL,
    ChannelParent INTEGER NOT NULL DEFAULT 0,
    ChannelUrl TEXT NOT NULL DEFAULT ''
);

CREATE TABLE tUser (
    nId INTEGER PRIMARY KEY AUTOINCREMENT,
    tUserName TEXT NOT NULL UNIQUE,
    tPassword TEXT NOT NULL,
    tUserEmail TEXT NOT NULL DEFAULT '',
    tMobile TEXT NOT NULL DEFAULT '',
    tUserChannel TEXT NOT NULL DEFAULT '',
    nUserPower INTEGER NOT NULL DEFAULT 0,
    dAddDate TEXT NOT NULL DEFAULT CURRENT_TIMESTAMP,
    tLastLoginTime TEXT NOT NULL DEFAULT '',
    tLastLoginIp TEXT NOT NULL DEFAULT '',
    nIsValid INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE tCustList (
    tNo INTEGER PRIMARY KEY AUTOINCREMENT,
    tName TEXT NOT NULL,
    tSpellName TEXT NOT NULL DEFAULT '',
    tTitle TEXT NOT NULL DEFAULT '',
    tCompany TEXT NOT NULL DEFAULT '',
    tSpellCompany TEXT NOT NULL DEFAULT '',
    tAddress TEXT NOT NULL DEFAULT '',
    tNote TEXT NOT NULL DEFAULT '',
    tPostCode TEXT NOT NULL DEFAULT '',
    iQty INTEGER NOT NULL DEFAULT 0,
    tType TEXT NOT NULL DEFAULT '订阅',
    dDate TEXT NOT NULL DEFAULT '',
    dModifyDate TEXT NOT NULL DEFAULT '',
    tUser TEXT NOT NULL DEFAULT ''
);

CREATE TABLE tDeList (
    nId INTEGER PRIMARY KEY AUTOINCREMENT,
    tNo INTEGER NOT NULL REFERENCES tCustList(tNo),
    tRemark TEXT NOT NULL,
    dDate TEXT NOT NULL,
    tUser TEXT NOT NULL
);

-- 示例管理员，密码 admin123（MD5 大写）
INSERT INTO Admin_Infor (tAdminName, tPassword, tEmail, nPower, tChannel)
VALUES ('示例管理员', '0192023A7BBD73250516F069DF18B500', 'admin@example.com', 2, 'A01,A02,A03,A04,A05');

INSERT INTO Admin_Channel (ChannelId, ChannelTitle, ChannelCode, ChannelParent, ChannelUrl) VALUES
    (1, '系统管理', 'A', 0, ''),
    (2, '管理员列表', 'A01', 1, 'Admin/admin_admin.aspx'),
    (3, '添加管理员', 'A02', 1, 'Admin/admin_admin_add.aspx'),
    (4, '操作员列表', 'A03', 1, 'AdminUser/admin_User.aspx'),
    (5, '添加操作员', 'A04', 1, 'AdminUser/admin_User_add.aspx'),
    (6, '修改密码', 'A05', 1, 'Admin/admin_admin_passedit.aspx');
