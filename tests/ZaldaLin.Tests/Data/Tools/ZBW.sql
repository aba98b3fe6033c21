-- 智百威 source tables (test data)
create table bi_t_item_cls(item_clsno varchar(10), item_clsname varchar(40));
insert into bi_t_item_cls values('12','智百威食品'),('1201','智百威零食');
create table bi_t_supcust_info(supcust_no varchar(10), supcust_flag char(1), sup_name varchar(40), sup_tel varchar(20), sup_addr varchar(40), sup_man varchar(20), sale_no char(1));
insert into bi_t_supcust_info values('Z01','S','智百威供应商一','0591-2','厦门','李四','C'),('Z02','S','智百威供应商二','','','','A');
create table bi_t_item_info(item_no varchar(20), item_subno varchar(20), barcode varchar(20), item_clsno varchar(10), item_name varchar(40), item_subname varchar(40), item_size varchar(20), unit_no varchar(10), sale_price decimal(12,2), vip_price decimal(12,2), price decimal(12,2), sup_no varchar(10), item_flag varchar(2), combine_sta char(1));
insert into bi_t_item_info values('Z1','1201001','6912000000011','1201','智百威薯片','SP','70g','袋',6.5,6,4,'Z01','0','0'),('Z2','1201002','6912000000028','1201','智百威饼干','BG','100g','包',5,4.8,3,'Z02','0','0'),('Z3','1201003','6912000000035','1201','智百威零食组合','LSZH','','组',10,9.5,7,'Z01','0','3');
create table bi_t_item_barcode(item_no varchar(20), barcode varchar(20));
insert into bi_t_item_barcode values('Z1','6912000000097');
create table bi_t_item_pack_detail(master_no varchar(20), item_no varchar(20), pack_num decimal(12,2));
insert into bi_t_item_pack_detail values('Z3','Z1',1),('Z3','Z2',2);
