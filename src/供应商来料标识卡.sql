-- The template customer mode opens: a supplier's incoming-material card.
.read dat.sql
INSERT INTO Target(TarName,TarType,X,Y,W,H,TextData,FontSize,TarTitle,SaveFlag,[Order]) VALUES
('Text1','Text',60,12,200,25,'供应商来料标识卡',14,'',0,0),
('Text2','Text',15,55,80,20,'供应商：',12,'',0,0),
('Text3','Text',110,55,80,20,'ABC电子',12,'供应商',1,1),
('Text4','Text',15,90,80,20,'物料编码：',12,'',0,0),
('Text5','Text',110,90,80,20,'A0001',12,'物料编码',1,2),
('Text6','Text',15,125,80,20,'数量：',12,'',0,0),
('Text7','Text',110,125,80,20,'100',12,'数量',1,3),
('Barcode1','Barcode',15,160,200,50,'A0001',12,'',0,0),
('Rec1','Rec',5,5,305,226,'',12,'',0,0);
