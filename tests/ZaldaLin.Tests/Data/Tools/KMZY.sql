-- 科脉智赢 source tables (test data)
create table bi_t_item_cls(item_clsno varchar(10), item_clsname varchar(40));
insert into bi_t_item_cls values('11','科脉食品'),('1101','科脉饮料');
create table bi_t_supcust_info(supcust_no varchar(10), supcust_flag char(1), sup_name varchar(40), sup_tel1 varchar(20), sup_tel varchar(20), sup_addr varchar(40), sup_man varchar(20), check_out_flag char(1));
insert into bi_t_supcust_info values('K01','S','科脉供应商一','0591-1','13900000001','福州','张三','D'),('K02','S','科脉供应商二','','','','',''),('KC1','C','科脉客户','','','','','');
create table bi_t_item_info(item_no varchar(20), item_subno varchar(20), item_clsno varchar(10), item_name varchar(40), item_size varchar(20), unit_no varchar(10), sale_price decimal(12,2), vip_price decimal(12,2), price decimal(12,2), sup_no varchar(10), flag2 char(1));
insert into bi_t_item_info values('1101001','6911000000011','1101','科脉矿泉水','550ml','瓶',2,1.8,1.2,'K01',''),('1101002','6911000000028','1101','科脉苹果','','公斤',9.8,9.5,6,'K02','Z');
create table bi_t_item_barcode(item_no varchar(20), item_barcode varchar(20));
insert into bi_t_item_barcode values('1101001','6911000000099');
create table bi_t_item_unit(item_no varchar(20), unit_no varchar(10), unit_factor decimal(12,2), item_subno varchar(20), sale_price decimal(12,2), base_price decimal(12,2), vip_price decimal(12,2));
insert into bi_t_item_unit values('1101001','箱',12,'6911000000127',22,14,21);
