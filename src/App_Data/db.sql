CREATE TABLE tbl_News (AutoId INTEGER PRIMARY KEY, News TEXT);
CREATE TABLE Gallary_Images (AutoId INTEGER PRIMARY KEY, Path TEXT);
CREATE TABLE Student_Details (AutoId INTEGER PRIMARY KEY, Name TEXT, Qualification TEXT, Company_name TEXT, Post TEXT, Batch TEXT, Course TEXT, Photo TEXT);
