-- 泰格 source tables (test data)
create table ba_cls_info(class_no varchar(10), class_name varchar(40));
insert into ba_cls_info values('14','泰格日化'),('1401','泰格洗护');
create table ba_sup_info(sup_no varchar(10), sup_name varchar(40), sup_tel_h varchar(20), mobile_no varchar(20), sup_address_b varchar(40), sup_linkman_h varchar(20), sup_type varchar(2));
insert into ba_sup_info values('T01','泰格供应商一','0591-4','13900000004','莆田','赵六','2'),('T02','泰格供应商二','','','','','1');
create table ba_unit_info(unit_no varchar(10), unit_name varchar(20));
insert into ba_unit_info values('01','瓶'),('02','公斤');
create table item(item_no varchar(20), item_subno varchar(20), class_no varchar(10), item_name varchar(40), item_size varchar(20), unit_no varchar(10), sale_price decimal(12,2), vip_price decimal(12,2), in_price decimal(12,2), sup_no varchar(10), weight_flag int);
insert into item values('1401001','6914000000011','1401','泰格洗发水','400ml','01',25,23,15,'T01',0),('1401002','2214002','1401','泰格散装皂粉','','02',12,11,8,'T02',1);
