-- ImpulseVision database: the people on the users page and the operators' accounts for the sign-in form.
-- Plain SQL that both SQL Server and PostgreSQL take.
create table Users (
    ID int primary key,
    Lastname varchar(100) not null,
    Firstname varchar(100) not null,
    Patronymic varchar(100),
    PassportSeria varchar(4),
    PassportNum varchar(6)
);

create table Accounts (
    ID int primary key,
    Login varchar(50) not null unique,
    Password varchar(50) not null
);
