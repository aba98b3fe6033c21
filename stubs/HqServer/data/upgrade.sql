[8.01]
create table if not exists hnerp_navflow(navid integer primary key, shopid int, storeid int, navno varchar(30), navname varchar(50), indate datetime);
[8.02]
create index if not exists ix_navflow_no on hnerp_navflow(navno);
