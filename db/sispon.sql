-- SisPon's local database (PostgreSQL). Dates are read day first: see setup.sh.
-- No foreign keys: the program deletes a user's or a department's rows itself.

CREATE TABLE IF NOT EXISTS enterprise (
    identerprise serial PRIMARY KEY,
    razaosocial varchar(150),
    cnpj varchar(20),
    street varchar(150),
    city varchar(100),
    state varchar(2),
    dtsignup timestamp,
    numberrep integer,
    printername varchar(150),
    biometria integer DEFAULT 0,
    aluguel integer DEFAULT 0,
    mespago integer DEFAULT 0
);

CREATE TABLE IF NOT EXISTS departament (
    iddepartament serial PRIMARY KEY,
    identerprise integer,
    namedepartament varchar(100)
);

-- typeuser: 0 employee, 1 manager, 2 left out of every list.
CREATE TABLE IF NOT EXISTS tb_user (
    iduser serial PRIMARY KEY,
    iddepartament integer,
    nameuser varchar(150),
    cpfuser varchar(14),
    passworduser varchar(32),
    pis varchar(20),
    dtingress timestamp,
    typeuser integer,
    regularizacao integer DEFAULT 0,
    email varchar(150)
);

CREATE TABLE IF NOT EXISTS biometria (
    idbiometria serial PRIMARY KEY,
    iduser integer,
    fir text,
    dedo integer
);

CREATE TABLE IF NOT EXISTS workday (
    idworkday serial PRIMARY KEY,
    iduser integer,
    numbday integer,
    inputhour timestamp,
    typemoviment varchar(10)
);

-- Punch corrections waiting for approval; typemoviment is the label shown to the manager.
CREATE TABLE IF NOT EXISTS moviment (
    idmoviment serial PRIMARY KEY,
    iduser integer,
    numbday integer,
    inputhour timestamp,
    typemoviment varchar(50)
);

CREATE TABLE IF NOT EXISTS hourbank (
    idhourbank serial PRIMARY KEY,
    iduser integer,
    acumulado real,
    compensationhours real,
    dsrhours real,
    actuallyworked real,
    excusedabsence real,
    extraworkday real,
    nighthours real,
    pago real,
    unexcusedabsence real,
    workedhour real,
    dtupdate date
);

CREATE TABLE IF NOT EXISTS absence (
    idabsence serial PRIMARY KEY,
    iduser integer,
    numbday integer,
    dtabsence date,
    absencetime double precision
);

CREATE TABLE IF NOT EXISTS holiday (
    idholiday serial PRIMARY KEY,
    iduser integer
);
