-- 方象 source tables (test data); two products share prodcode 1901002
create table depitem(depcode varchar(10), depname varchar(40));
insert into depitem values('19','方象冷冻'),('1901','方象速冻');
create table supply(supcode varchar(10), supname varchar(40), phoneno varchar(20), mobilephoneno varchar(20), address varchar(40), linkman varchar(20), aidcode varchar(20), suptype varchar(2));
insert into supply values('F01','方象供应商一','0591-9','13900000009','龙岩','郑一','FXGYS','1'),('F02','方象供应商二','','','','','','0');
create table product(prodcode varchar(20), barcode varchar(20), prodname varchar(40), depcode varchar(10), spec varchar(20), unit varchar(10), price decimal(12,2), vipprice1 decimal(12,2), oprice decimal(12,2), supcode varchar(10), prodadr varchar(20), aidcode varchar(40), scaletype int);
insert into product values('1901001','6919000000011','方象水饺','1901','500g','袋',15,14,9,'F01','福州','FXSJ',0),('1901002','6919000000028','方象汤圆','1901','400g','袋',12,11,7,'F02','福州','FXTY',0),('1901002','6919000000035','方象速冻组合','1901','','组',25,24,16,'F01','福州','FXZH',0);
create table prodbind(bindcode varchar(20), prodcode varchar(20), countn decimal(12,2));
insert into prodbind values('1901002','1901001',2);
