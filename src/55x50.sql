-- The 55x50 mm label that btPriLab (batch label print) fills: each text equals one of its heads.
.read dat.sql
UPDATE Paper SET PaperW=55, PaperH=50;
INSERT INTO Target(TarName,TarType,X,Y,W,H,TextData,FontSize,TarTitle,SaveFlag,[Order]) VALUES
('Text1','Text',10,10,60,20,'品名',12,'',0,1),
('Text2','Text',10,40,60,20,'数量',12,'',0,2),
('Text3','Text',10,70,100,20,'11200029',12,'',0,3),
('Barcode1','Barcode',10,110,190,60,'一维码',12,'',0,4);
