-- 海信 source tables (test data); prices per organisation in goodsorg (OrgCode 001)
create table gclass(clscode varchar(10), clsname varchar(40));
insert into gclass values('15','海信生鲜'),('1501','海信水果');
create table vendor(vendorcode varchar(10), vendorname varchar(40), phone varchar(20), mobile1 varchar(20), address varchar(40), manager varchar(20), jymode varchar(2));
insert into vendor values('H01','海信供应商一','0591-5','13900000005','漳州','钱七','2'),('H02','海信供应商二','','','','','1');
create table goods(plucode varchar(20), pluname varchar(40), clscode varchar(10), barcode varchar(20), depcode varchar(10), spec varchar(20), unit varchar(10), CargoNo varchar(20), ProdArea varchar(20), VendorCode varchar(10), KeepDays int, isweight varchar(2));
insert into goods values('1501001','海信香蕉','1501','','1','','公斤','HB01','海南','H01',5,'1'),('1501002','海信果篮','1501','6915000000028','1','','个','','','H02',3,'0'),('1501003','海信苹果','1501','6915000000035','1','','个','','','H02',10,'0');
create table goodsorg(plucode varchar(20), OrgCode varchar(10), price decimal(12,2), vipprice decimal(12,2), pfprice decimal(12,2), ojprice decimal(12,2));
insert into goodsorg values('1501001','001',6.8,6.5,5,4),('1501002','001',99,95,80,70),('1501003','001',3,2.8,2.5,2),('1501002','002',120,110,90,70);
create table barcoderef(plucode varchar(20), barcode varchar(20));
insert into barcoderef values('1501003','6915000000097');
create table plupack(packcode varchar(20), plucode varchar(20), counts decimal(12,2));
insert into plupack values('1501002','1501003',6);
