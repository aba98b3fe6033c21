-- 思迅 source tables (test data); two items share item_subno 01301002, the largest code
create table t_bd_item_cls(item_clsno varchar(10), item_clsname varchar(40));
insert into t_bd_item_cls values('13','思迅食品'),('1301','思迅粮油');
create table t_bd_supcust_info(supcust_no varchar(10), supcust_flag char(1), sup_name varchar(40), sup_tel varchar(20), mobile varchar(20), sup_addr varchar(40), sup_man varchar(20), sale_way char(1));
insert into t_bd_supcust_info values('S01','S','思迅供应商一','0591-3','13900000003','泉州','王五','D'),('S02','S','思迅供应商二','','','','','A');
create table t_bd_item_info(item_no varchar(20), item_subno varchar(20), item_clsno varchar(10), item_name varchar(40), item_size varchar(20), unit_no varchar(10), sale_price decimal(12,2), vip_price decimal(12,2), price decimal(12,2), sup_no varchar(10), item_rem varchar(20), num3 int);
insert into t_bd_item_info values('6913000000011','01301001','1301','思迅大米','5kg','袋',30,29,22,'S01','DM',0),('6913000000028','01301002','1301','思迅花生油','5L','桶',80,78,60,'S02','HSY',0),('6913000000035','01301002','1301','思迅粮油礼包','','盒',108,105,80,'S01','LYLB',0);
create table t_bd_item_barcode(item_no varchar(20), item_barcode varchar(20));
insert into t_bd_item_barcode values('6913000000011','6913000000097');
create table t_bd_item_combsplit(comb_item_no varchar(20), item_no varchar(20), item_qty decimal(12,2));
insert into t_bd_item_combsplit values('6913000000035','6913000000011',1),('6913000000035','6913000000028',1);
