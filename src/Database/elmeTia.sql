-- Baza firmowa elmeTia (PostgreSQL w zastępstwie SQL Server)
create table tb_par_Parameter (Name varchar(100) primary key, Value text);
create table tb_usr_Group (Id serial primary key, Symbol varchar(30) not null, Name varchar(255) not null);
create table tb_usr_User (
    Id serial primary key,
    Symbol varchar(30) not null,
    FirstName varchar(255),
    LastName varchar(255) not null,
    Login varchar(255),
    Password varchar(255),
    Barcode varchar(20),
    Description text,
    GroupId int references tb_usr_Group (Id),
    IsAdmin boolean not null default false,
    Active boolean not null default true,
    AuthorizationCode varchar(255),
    CardNumber varchar(255),
    DomainLogin varchar(30),
    UserDefined boolean not null default true,
    SystemType int not null default 0);
create table tb_usr_Feature (Id serial primary key, Name varchar(255) not null);
create table tb_usr_UserFeature (UserId int references tb_usr_User (Id) on delete cascade, FeatureId int references tb_usr_Feature (Id) on delete cascade, primary key (UserId, FeatureId));
create table tb_usr_Attribute (Id serial primary key, Name varchar(255) not null);
create table tb_usr_UserAttributeValue (UserId int references tb_usr_User (Id) on delete cascade, AttributeId int references tb_usr_Attribute (Id) on delete cascade, Value text not null, primary key (UserId, AttributeId));
create table tb_lic_License (ProgramId int primary key, Content text not null);

insert into tb_usr_User (Symbol, FirstName, LastName, Login, IsAdmin, UserDefined) values ('ADMIN', 'Administrator', 'Systemu', 'admin', true, false);
