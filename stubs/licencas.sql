-- Stand-in for the remote licence database (MariaDB), with the columns BancoExterno reads and
-- writes. It holds no key, so every activation key is refused; nothing writes one here.

CREATE TABLE IF NOT EXISTS enterprise (
    identerprise int AUTO_INCREMENT PRIMARY KEY,
    cnpj varchar(20),
    chave varchar(100),
    chaveutilizada int DEFAULT 0,
    sistemacomprado int DEFAULT 0,
    biometriacod int DEFAULT 0,
    aluguel int DEFAULT 0,
    mespago int DEFAULT 0
);
