-- Tabelas do site. O start cria App_Data/PubliteNET.db a partir deste arquivo.

CREATE TABLE Imagens (
    ID integer PRIMARY KEY,
    Imagem blob NOT NULL
);

-- IDMenu: menu pai, vazio no topo. IDTipoMenu: 2 = menu com vários conteúdos (notícias).
CREATE TABLE Menus (
    ID integer PRIMARY KEY,
    IDMenu integer REFERENCES Menus (ID),
    IDTipoMenu integer,
    Nome varchar(100) NOT NULL,
    URL varchar(255),
    Target varchar(20)
);

CREATE TABLE Conteudos (
    ID integer PRIMARY KEY,
    IDMenu integer NOT NULL REFERENCES Menus (ID),
    IDImagem integer REFERENCES Imagens (ID),
    Titulo varchar(200) NOT NULL,
    Destaque varchar(500),
    Texto text,
    Autor varchar(100),
    Data datetime,
    Principal boolean NOT NULL DEFAULT 0,
    Ativado boolean NOT NULL DEFAULT 1
);

CREATE TABLE Destaques (
    Posicao integer PRIMARY KEY,
    IDConteudo integer NOT NULL REFERENCES Conteudos (ID)
);

CREATE TABLE Enquetes (
    ID integer PRIMARY KEY,
    Pergunta varchar(255) NOT NULL,
    Data datetime NOT NULL,
    Principal boolean NOT NULL DEFAULT 0
);

CREATE TABLE EnquetesRespostas (
    ID integer PRIMARY KEY,
    IDEnquete integer NOT NULL REFERENCES Enquetes (ID),
    Resposta varchar(255) NOT NULL,
    Votos integer NOT NULL DEFAULT 0
);

CREATE TABLE TiposClientes (
    ID integer PRIMARY KEY,
    Nome varchar(100) NOT NULL
);

CREATE TABLE Clientes (
    ID integer PRIMARY KEY,
    IDTipoCliente integer NOT NULL REFERENCES TiposClientes (ID),
    Nome varchar(100) NOT NULL,
    Email varchar(100) NOT NULL,
    Telefone varchar(20) NOT NULL,
    NumeroIdentificacao varchar(20),
    Status varchar(10),
    Ativado boolean NOT NULL
);
