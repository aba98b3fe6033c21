-- 云帆V5 source tables (test data)
create table class(classno varchar(10), name varchar(40));
insert into class values('16','云帆百货'),('1601','云帆文具');
create table vendor(vendorno varchar(10), name varchar(40), tel varchar(20), mobile varchar(20), address varchar(40), linkman varchar(20), vmode int);
insert into vendor values('N01','云帆供应商一','0591-6','13900000006','宁德','孙八',9),('N02','云帆供应商二','','','','',1);
create table goods(goodsno varchar(20), barcode varchar(20), name varchar(40), classno varchar(10), groupno varchar(10), spec varchar(20), saleunit varchar(10), packunit varchar(10), retailprice decimal(12,2), memberprice decimal(12,2), lastprice decimal(12,2), saleprice decimal(12,2), stand varchar(10), validdate int, vendorno varchar(10), grade varchar(10), parea varchar(20), isweight varchar(2), model varchar(20), remark varchar(40));
insert into goods values('1601001','6916000000011','云帆笔记本','1601','1','A5','本','本',5,4.5,3,0,'1',0,'N01','合格','福州','0','','备注一'),('1601002','6916000000028','云帆中性笔','1601','1','0.5mm','支','支',2,1.8,1,0,'1',0,'N02','合格','福州','0','',null),('1601003','6916000000035','云帆文具套装','1601','1','','套','套',15,14,10,0,'1',0,'N01','合格','福州','0','',null);
create table barcodes(goodsno varchar(20), barcode varchar(20));
insert into barcodes values('1601001','6916000000097');
create table rgoodsdetail(rgoodsno varchar(20), goodsno varchar(20), qty decimal(12,2));
insert into rgoodsdetail values('1601003','1601001',1),('1601003','1601002',2);
