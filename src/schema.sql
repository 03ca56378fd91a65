create database if not exists lbt;
create user if not exists lbt@localhost identified by 'lbt';
grant all on lbt.* to lbt@localhost;
drop table if exists lbt.a;
create table lbt.a (id int auto_increment primary key, name varchar(50));
insert into lbt.a (name) values ('a'), ('b'), ('c');
