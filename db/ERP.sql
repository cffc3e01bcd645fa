-- Tablas que lee el programa, con algunas filas de cada tabla del sistema.
create table Persona (
    id bigint primary key,
    nie varchar(20),
    nombre varchar(100),
    apellido varchar(100)
);

create table Pais (
    id bigint primary key,
    Descripcion varchar(100),
    marcaBorrado int
);

create table Empresa (
    id bigint primary key,
    fechaAlta timestamp,
    cif varchar(20),
    razonSocial varchar(200),
    nombreComercial varchar(200),
    domicilioFiscal varchar(200),
    poblacion varchar(100),
    provincia varchar(100),
    codigoPostal varchar(10),
    idPais bigint references Pais (id),
    fechaCreacion timestamp
);

create table TipoContacto (
    idTipoContacto varchar(10) primary key,
    tipoContacto varchar(100),
    marcaBorrado int
);

create table EntidadBancaria (
    id bigint primary key,
    nombreEntidad varchar(200),
    marcaBorrado int
);

insert into Pais (id, Descripcion, marcaBorrado) values (1, 'España', 0), (2, 'Portugal', 0), (3, 'Francia', 0);
insert into TipoContacto (idTipoContacto, tipoContacto, marcaBorrado) values ('TEL', 'Teléfono', 0), ('MOV', 'Móvil', 0), ('EMAIL', 'Correo electrónico', 0);
insert into EntidadBancaria (id, nombreEntidad, marcaBorrado) values (1, 'Banco de España', 0), (2, 'Caja Rural', 0), (3, 'Banco Popular', 1);
