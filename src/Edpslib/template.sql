CREATE TABLE TabName (TableID INTEGER PRIMARY KEY, TabName TEXT, ClassKey1 TEXT, ClassKey2 TEXT, ClassKey3 TEXT, SonAssemble TEXT, FatherAssemble TEXT);
CREATE TABLE InputTable (TabID INTEGER, InRecName TEXT, InRecIndex INTEGER, Operator1 INTEGER, Value1 TEXT, Operator2 INTEGER, Value2 TEXT, Condition INTEGER);
CREATE TABLE OutputTable (TabID INTEGER, OutRecName TEXT, InRecName TEXT, OutRecIndex INTEGER, ConditionDef TEXT);
