-- 熊猫 source tables (test data); two items share itemnum 1801002
create table gs_item_class(itemclscode varchar(10), classname varchar(40));
insert into gs_item_class values('18','熊猫家居'),('1801','熊猫厨具');
create table sys_supinfo(supcode varchar(10), sup_name varchar(40), tel varchar(20), mobile varchar(20), address varchar(40), contact varchar(20), spell varchar(20), Suppered char(1), saleway char(1));
insert into sys_supinfo values('P01','熊猫供应商一','0591-8','13900000008','三明','吴十','XMGYS','s','C'),('P02','熊猫供应商二','','','','','','s','A'),('PC1','熊猫客户','','','','','','c','A');
create table sys_iteminfo(itemnum varchar(20), itemcode varchar(20), itemname varchar(40), itemclscode varchar(10), spec varchar(20), unit varchar(10), rprice decimal(12,2), vipprice decimal(12,2), iprice decimal(12,2), mainsupcode varchar(10), origin varchar(20), spell varchar(40), num3 int);
insert into sys_iteminfo values('1801001','6918000000011','熊猫炒锅','1801','32cm','个',99,95,60,'P01','永康','XMCG',0),('1801002','6918000000028','熊猫菜刀','1801','','把',39,37,20,'P02','阳江','XMCD',0),('1801002','6918000000035','熊猫砧板','1801','','块',29,27,15,'P02','福州','XMZB',0);
