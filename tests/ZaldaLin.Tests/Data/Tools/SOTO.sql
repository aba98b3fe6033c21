-- 硕天K8 source tables (test data); goods come with their valid contract lines
create table BAS_DEPT(DPTID int, DPTNO varchar(10), DPTNAME varchar(40));
insert into BAS_DEPT values(1,'17','硕天酒水'),(2,'1701','硕天啤酒');
create table BAS_COMPANY(COMID int, COMNO varchar(10), NAME varchar(40), TEL varchar(20), MOBILE varchar(20), ADDR varchar(40), CPSN varchar(20));
insert into BAS_COMPANY values(1,'O01','硕天供应商一','0591-7','13900000007','南平','周九'),(2,'O02','硕天供应商二','','','','');
create table DOC_HT_BF(DOCNO varchar(20), COMID int, SUBTYPE int, IS_VALID int, IS_DISABLE int);
insert into DOC_HT_BF values('HT01',1,3,1,0),('HT02',2,1,1,0);
create table DOC_HT_PLUDT(DOCNO varchar(20), PLUID int, IS_VALID int, IS_DISABLE int);
insert into DOC_HT_PLUDT values('HT01',1,1,0),('HT02',2,1,0),('HT02',3,1,0);
create table BAS_PLU_MAIN(PLUID int, PLUNO varchar(20), PLUNAME varchar(40), DPTID int, SPEC varchar(20), UNIT varchar(10), SLPRC decimal(12,2), VIPPRC decimal(12,2), CUR_CSPRC decimal(12,2), RANK varchar(10), VDAY int, MARK varchar(2), ADDR varchar(20), PLU varchar(10));
insert into BAS_PLU_MAIN values(1,'1701001','硕天啤酒','2','330ml','罐',4,3.8,2.5,'合格',365,'0','青岛',null),(2,'1701002','硕天啤酒整箱','2','24罐','箱',90,88,60,'合格',365,'0','青岛',null),(3,'1701003','硕天散装花生','2','','公斤',16,15,10,'合格',90,'1','福州','123');
create table BAS_PLU_BCD(PLUID int, BCD varchar(20));
insert into BAS_PLU_BCD values(1,'6917000000011'),(2,'6917000000028'),(3,'');
create table BAS_PLU_CVS(PLUID int, PID int, CVS_QTY decimal(12,2));
insert into BAS_PLU_CVS values(2,1,24);
