-- Substituto do banco ENG (dbSisIntegrado) do SQL Server: tabelas e procedimentos, em SQL do SQLite,
-- servidos por stubs/ServidorENG.py. Até a primeira linha "-- PROC " vem o DDL, rodado uma vez num banco
-- novo; cada "-- PROC nome" abre um procedimento, que vai até o próximo: comandos terminados por ';' no
-- fim da linha, numa transação, com os parâmetros da chamada por nome (@nome, sem diferença de caixa;
-- o que não veio é NULL). SELECT dá um conjunto de linhas, exceto SELECT expr AS "@saida", que dá os
-- parâmetros de saída.

-- Cadastros
CREATE TABLE ENG_Cad_Cliente (
    id_cliente INTEGER PRIMARY KEY AUTOINCREMENT,
    nome TEXT NOT NULL COLLATE NOCASE
);
CREATE TABLE ENG_Cad_Projeto (
    id_projeto INTEGER PRIMARY KEY AUTOINCREMENT,
    id_cliente INTEGER NOT NULL REFERENCES ENG_Cad_Cliente (id_cliente),
    descricao TEXT NOT NULL COLLATE NOCASE,
    tipo TEXT,
    extensao TEXT
);
-- Último projeto aberto por usuário, com a máquina.
CREATE TABLE USR_Acesso (
    user_id INTEGER PRIMARY KEY,
    user_maq TEXT,
    id_projeto INTEGER,
    ult_acesso TEXT
);

-- Dados das torres importados: uma linha por estrutura do projeto; cabeca a stub são quantidades de
-- cada parte do corpo, ext1 a ext5 e pea a ped os códigos das extensões e dos pés usados.
CREATE TABLE ENG_BaseDados (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_projeto INTEGER NOT NULL,
    estrutura TEXT NOT NULL,
    cod_tipo_torre TEXT NOT NULL,
    cabeca INTEGER, t_comum INTEGER, ps_comum INTEGER, pi_comum INTEGER, stub INTEGER,
    ext1 TEXT, ext2 TEXT, ext3 TEXT, ext4 TEXT, ext5 TEXT,
    pea TEXT, peb TEXT, pec TEXT, ped TEXT,
    usr_criacao INTEGER, dt_criacao TEXT, usr_modificacao INTEGER, dt_modificacao TEXT
);
-- Lista de componentes: as posições (peças) de cada componente de um tipo de torre; o componente é
-- uma parte do corpo (CABECA, T_COMUM, PS_COMUM, PI_COMUM, STUB) ou o código de uma extensão ou pé.
CREATE TABLE ENG_Componentes (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    id_projeto INTEGER NOT NULL,
    cod_tipo_torre TEXT NOT NULL,
    posicao TEXT NOT NULL,
    cod_componente TEXT NOT NULL,
    rev TEXT, quantidade INTEGER, material TEXT, qual TEXT, comprimento INTEGER,
    peso_u REAL, peso_t REAL,
    rec TEXT, dob TEXT, dha TEXT, fur TEXT, esq TEXT, deg TEXT, aca TEXT,
    usr_criacao INTEGER, dt_criacao TEXT, usr_modificacao INTEGER, dt_modificacao TEXT
);
-- Romaneios: linhas (posição, quantidade, peso) de cada romaneio de um tipo de torre.
CREATE TABLE ENG_Romaneio (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    cod_romaneio TEXT NOT NULL,
    id_projeto INTEGER NOT NULL,
    cod_tipo_torre TEXT NOT NULL,
    posicao TEXT NOT NULL,
    quantidade INTEGER,
    peso REAL,
    usr_criacao INTEGER, dt_criacao TEXT, usr_modificacao INTEGER, dt_modificacao TEXT
);
-- Quantas vezes cada estrutura usa cada componente, e de que parte: das quantidades de cabeca a stub,
-- e uma vez por extensão (EXT) ou pé (PE) em que o código aparece.
CREATE VIEW ENG_UsoComponente AS
    SELECT id_projeto, estrutura, cod_tipo_torre, 'CABECA' AS parte, 'CABECA' AS cod_componente, cabeca AS usos FROM ENG_BaseDados WHERE cabeca > 0
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'T_COMUM', 'T_COMUM', t_comum FROM ENG_BaseDados WHERE t_comum > 0
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PS_COMUM', 'PS_COMUM', ps_comum FROM ENG_BaseDados WHERE ps_comum > 0
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PI_COMUM', 'PI_COMUM', pi_comum FROM ENG_BaseDados WHERE pi_comum > 0
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'STUB', 'STUB', stub FROM ENG_BaseDados WHERE stub > 0
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'EXT', ext1, 1 FROM ENG_BaseDados WHERE ext1 <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'EXT', ext2, 1 FROM ENG_BaseDados WHERE ext2 <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'EXT', ext3, 1 FROM ENG_BaseDados WHERE ext3 <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'EXT', ext4, 1 FROM ENG_BaseDados WHERE ext4 <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'EXT', ext5, 1 FROM ENG_BaseDados WHERE ext5 <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PE', pea, 1 FROM ENG_BaseDados WHERE pea <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PE', peb, 1 FROM ENG_BaseDados WHERE peb <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PE', pec, 1 FROM ENG_BaseDados WHERE pec <> ''
    UNION ALL SELECT id_projeto, estrutura, cod_tipo_torre, 'PE', ped, 1 FROM ENG_BaseDados WHERE ped <> '';
-- Cada posição de cada componente, multiplicada pelo uso do componente em cada estrutura.
CREATE VIEW ENG_PosicaoEstrutura AS
    SELECT u.id_projeto, u.estrutura, u.cod_tipo_torre, u.parte, c.cod_componente, c.posicao, c.material,
           c.qual, c.comprimento, c.peso_u, c.quantidade, u.usos, c.quantidade * u.usos AS qtd_total,
           c.quantidade * u.usos * c.peso_u AS peso_total
    FROM ENG_UsoComponente u
    JOIN ENG_Componentes c ON c.id_projeto = u.id_projeto AND c.cod_tipo_torre = u.cod_tipo_torre
                          AND c.cod_componente = u.cod_componente;

-- DGenericosEdicao (D3): tabelas que os procedimentos de nome fixo de DGenericosEdicao (Materiais, Admissao, LancamentoNF) gravam
-- (materiais, informática, telefonia, instalador, admissão, fornecedores, lançamentos financeiros).
CREATE TABLE IF NOT EXISTS POP_Materiais_ItensSolicitacao (
    idItem INTEGER PRIMARY KEY AUTOINCREMENT,
    idSolicitacao INTEGER,
    idMaterial INTEGER,
    idSituacao INTEGER,
    qtdSolicitada DECIMAL(18,4),
    qtdAprovada DECIMAL(18,4),
    qtdPreAprovada DECIMAL(18,4),
    qtdAtendida DECIMAL(18,4),
    qtdSaldo DECIMAL(18,4),
    url NVARCHAR(500),
    localCompra NVARCHAR(200),
    observacao NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS POP_Materiais_ComprasItem (
    idItem INTEGER PRIMARY KEY AUTOINCREMENT,
    idSolicitacao INTEGER,
    idMaterial INTEGER,
    idSituacao INTEGER,
    unidade NVARCHAR(20),
    url NVARCHAR(500),
    qtdSolicitada DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS INF_Atributos (
    idAtributo INTEGER,
    idEquipamento INTEGER,
    nomeAtributo NVARCHAR(100),
    PRIMARY KEY (idAtributo, idEquipamento)
);
CREATE TABLE IF NOT EXISTS INF_UsrEquipamento (
    idUsrEquipamento INTEGER PRIMARY KEY AUTOINCREMENT,
    idUser INTEGER,
    idTipoEquipamento INTEGER,
    idEquipamento INTEGER,
    usrRegistro INTEGER,
    dtRegistro DATETIME
);
CREATE TABLE IF NOT EXISTS INF_Computador (
    idpc INTEGER PRIMARY KEY AUTOINCREMENT,
    tipo NVARCHAR(50),
    marca NVARCHAR(50),
    placaVideo NVARCHAR(100),
    modelo NVARCHAR(100),
    processador NVARCHAR(100),
    memoria NVARCHAR(50),
    hd NVARCHAR(50),
    ssd NVARCHAR(50),
    so NVARCHAR(50),
    sn NVARCHAR(100),
    estado NVARCHAR(50),
    observacao NVARCHAR(500),
    nomeMaquina NVARCHAR(100)
);
CREATE TABLE IF NOT EXISTS Aparelho (
    idaparelho INTEGER PRIMARY KEY AUTOINCREMENT,
    marca NVARCHAR(50),
    modelo NVARCHAR(100),
    imei NVARCHAR(50),
    situacao NVARCHAR(50),
    observacao NVARCHAR(500),
    datacompra DATETIME
);
CREATE TABLE IF NOT EXISTS Linha (
    idlinha INTEGER PRIMARY KEY AUTOINCREMENT,
    idoperadora INTEGER,
    iddados INTEGER,
    idgrupo INTEGER,
    situacao INTEGER,
    numero NVARCHAR(20),
    observacao NVARCHAR(500)
);
CREATE TABLE IF NOT EXISTS SIS_Instalador (
    idInstalador INTEGER PRIMARY KEY AUTOINCREMENT,
    dataUpload DATETIME,
    nomeArquivo NVARCHAR(200),
    arquivo VARBINARY
);
CREATE TABLE IF NOT EXISTS POP_Admissao_Solicitacao (
    idSolicitacao INTEGER PRIMARY KEY AUTOINCREMENT,
    idSolicitante INTEGER,
    idProjeto INTEGER,
    idAtividade INTEGER,
    idQuadro INTEGER,
    equipe INTEGER,
    idLocalContratacao INTEGER,
    idEncarregado INTEGER,
    efetivo BIT NOT NULL,
    observacao NVARCHAR(500),
    data DATETIME,
    dataSolicitacao DATETIME,
    dataTermino DATETIME
);
CREATE TABLE IF NOT EXISTS POP_Admissao_Candidato (
    idCandidato INTEGER PRIMARY KEY AUTOINCREMENT,
    idSolicitacao INTEGER,
    idFuncao INTEGER,
    nivel INTEGER,
    sequencia INTEGER,
    situacao INTEGER,
    nome NVARCHAR(200),
    pis NVARCHAR(20),
    cpf NVARCHAR(20),
    observacao NVARCHAR(500),
    dtNascimento DATETIME,
    dtAprovacao DATETIME
);
CREATE TABLE IF NOT EXISTS Fornecedor (
    idfornecedor INTEGER PRIMARY KEY AUTOINCREMENT,
    idcidade INTEGER,
    nome NVARCHAR(200),
    cpf_cnpj NVARCHAR(20),
    contato NVARCHAR(100),
    telefone NVARCHAR(20),
    celular NVARCHAR(20),
    email NVARCHAR(200),
    website NVARCHAR(200),
    ie NVARCHAR(20),
    logradouro NVARCHAR(200),
    numero NVARCHAR(20),
    bairro NVARCHAR(100),
    CEP NVARCHAR(10),
    emailNF NVARCHAR(200),
    terceirizado BIT
);
CREATE TABLE IF NOT EXISTS LancFin_Lancamento (
    idlancamento INTEGER PRIMARY KEY AUTOINCREMENT,
    idfuncionario INTEGER,
    iditem INTEGER,
    idfornecedor INTEGER,
    codcoligada INTEGER,
    tipolancamento INTEGER,
    placa NVARCHAR(10),
    cidade NVARCHAR(100),
    uf NVARCHAR(2),
    numeronf NVARCHAR(20),
    numeroordem NVARCHAR(20),
    valor DECIMAL(18,2),
    emissao DATETIME,
    vencimento DATETIME,
    ent_financeiro DATETIME
);

-- ===== DEngGeral =====
-- PROC spUSR_Acesso_AlterarProj
INSERT INTO USR_Acesso (user_id, user_maq, id_projeto, ult_acesso) VALUES (@user_id, @user_maq, @id_projeto, @ult_acesso)
    ON CONFLICT (user_id) DO UPDATE SET user_maq = excluded.user_maq, id_projeto = excluded.id_projeto, ult_acesso = excluded.ult_acesso;
-- PROC spENG_Cliente_Inserir
INSERT INTO ENG_Cad_Cliente (nome) VALUES (@nome);
-- PROC spENG_Cliente_Alterar
UPDATE ENG_Cad_Cliente SET nome = @nome WHERE id_cliente = @id_cliente;
-- PROC spENG_Projeto_Inserir
INSERT INTO ENG_Cad_Projeto (id_cliente, descricao, tipo, extensao) VALUES (@id_cliente, @descricao, @tipo, @extensao);
-- PROC spENG_Projeto_Alterar
UPDATE ENG_Cad_Projeto SET id_cliente = @id_cliente, descricao = @descricao, tipo = @tipo, extensao = @extensao
    WHERE id_projeto = @id_projeto;
-- PROC spENG_ExcluirPosicoesTipoEComp
DELETE FROM ENG_Componentes WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND cod_componente = @componente;

-- ===== DEngImport_Dados e DEngImport_Componentes =====
-- PROC spENG_Set_BaseDados
INSERT INTO ENG_BaseDados (id_projeto, estrutura, cod_tipo_torre, cabeca, t_comum, ps_comum, pi_comum, stub,
    ext1, ext2, ext3, ext4, ext5, pea, peb, pec, ped, usr_criacao, dt_criacao, usr_modificacao, dt_modificacao)
VALUES (@id_projeto, @estrutura, @cod_tipo_torre, @cabeca, @t_comum, @ps_comum, @pi_comum, @stub,
    @ext1, @ext2, @ext3, @ext4, @ext5, @pea, @peb, @pec, @ped, @usr_criacao, @dt_criacao, @usr_modificacao, @dt_modificacao);
-- PROC spENG_Set_Romaneio
INSERT INTO ENG_Romaneio (cod_romaneio, id_projeto, cod_tipo_torre, posicao, quantidade, peso,
    usr_criacao, dt_criacao, usr_modificacao, dt_modificacao)
VALUES (@cod_romaneio, @id_projeto, @cod_tipo_torre, @posicao, @quantidade, @peso,
    @usr_criacao, @dt_criacao, @usr_modificacao, @dt_modificacao);
-- PROC spENG_Set_Componentes
INSERT INTO ENG_Componentes (id_projeto, cod_tipo_torre, posicao, cod_componente, rev, quantidade, material, qual,
    comprimento, peso_u, peso_t, rec, dob, dha, fur, esq, deg, aca, usr_criacao, dt_criacao, usr_modificacao, dt_modificacao)
VALUES (@id_projeto, @cod_tipo_torre, @posicao, @cod_componente, @rev, @quantidade, @material, @qual,
    @comprimento, @peso_u, @peso_t, @rec, @dob, @dha, @fur, @esq, @deg, @aca, @usr_criacao, @dt_criacao, @usr_modificacao, @dt_modificacao);

-- ===== DENGConsultas: clientes e projetos =====
-- PROC spENG_ListarClientes
SELECT id_cliente, nome FROM ENG_Cad_Cliente ORDER BY nome;
-- PROC spENG_ClienteBuscarPorNome
SELECT id_cliente, nome FROM ENG_Cad_Cliente WHERE nome LIKE '%' || @nome || '%' ORDER BY nome;
-- PROC spENG_ClientesBuscarIdPorNome
SELECT id_cliente FROM ENG_Cad_Cliente WHERE nome = @nome ORDER BY id_cliente;
-- PROC spENG_ListarProjetos
SELECT p.id_projeto, p.descricao, p.tipo, p.extensao, p.id_cliente, c.nome
FROM ENG_Cad_Projeto p LEFT JOIN ENG_Cad_Cliente c ON c.id_cliente = p.id_cliente ORDER BY p.descricao;
-- PROC spENG_ProjetoPorNome
SELECT p.id_projeto, p.descricao, p.tipo, p.extensao, p.id_cliente, c.nome
FROM ENG_Cad_Projeto p LEFT JOIN ENG_Cad_Cliente c ON c.id_cliente = p.id_cliente
WHERE p.descricao LIKE '%' || @nome || '%' ORDER BY p.descricao;
-- PROC spENG_ListarProjetosCliente
SELECT id_projeto, descricao, tipo, extensao, id_cliente FROM ENG_Cad_Projeto WHERE id_cliente = @id_cliente ORDER BY descricao;

-- ===== DENGConsultas: estruturas, tipos de torre e componentes =====
-- PROC spENG_ListarTorresProjeto_UNIQUE
SELECT DISTINCT estrutura FROM ENG_BaseDados WHERE id_projeto = @id_projeto ORDER BY estrutura;
-- PROC spENG_Get_TorresProjeto
SELECT estrutura, cod_tipo_torre, cabeca, t_comum, ps_comum, pi_comum, stub, ext1, ext2, ext3, ext4, ext5, pea, peb, pec, ped
FROM ENG_BaseDados WHERE id_projeto = @id_projeto ORDER BY estrutura;
-- PROC spENG_MostrarTipoTorrePorEstrutura
SELECT cod_tipo_torre FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND estrutura = @estrutura;
-- PROC spENG_ListarTipoTorreProjeto
SELECT DISTINCT cod_tipo_torre FROM ENG_BaseDados WHERE id_projeto = @id_projeto ORDER BY cod_tipo_torre;
-- PROC spENG_ListarTipoTorreEQtdProjeto
SELECT cod_tipo_torre, COUNT(*) AS quantidade FROM ENG_BaseDados
WHERE id_projeto = @id_projeto AND (@tipo IS NULL OR cod_tipo_torre = @tipo) GROUP BY cod_tipo_torre ORDER BY cod_tipo_torre;
-- PROC spENG_ListarPosicoesTorreProjeto
SELECT posicao, cod_componente, rev, quantidade, material, qual, comprimento, peso_u, peso_t, rec, dob, dha, fur, esq, deg, aca
FROM ENG_Componentes WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre ORDER BY cod_componente, posicao;
-- PROC spENG_ListarComponentesProjeto_UNIQUE
SELECT DISTINCT cod_componente FROM ENG_Componentes WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre ORDER BY cod_componente;
-- PROC spENG_ListarComponentesPorEstrutura
SELECT cod_componente, parte, usos FROM ENG_UsoComponente WHERE id_projeto = @id_projeto AND estrutura = @estrutura ORDER BY cod_componente;
-- PROC spENG_Get_ComponentesProjeto
SELECT cod_componente, posicao, material, qual, comprimento, quantidade, usos, qtd_total, peso_u, peso_total
FROM ENG_PosicaoEstrutura WHERE id_projeto = @id_projeto AND estrutura = @estrutura ORDER BY cod_componente, posicao;
-- PROC spENG_BuscarMateriaisPorTipoTorre
-- Sem tipo, os materiais de todos os tipos do projeto.
SELECT material, qual, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND (@tipo IS NULL OR cod_tipo_torre = @tipo) GROUP BY material, qual ORDER BY material, qual;

-- ===== DENGConsultas: contagens por tipo de torre =====
-- PROC spENG_ContagemTipoTorreNoProjeto
SELECT COUNT(*) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemCabecaPorTipoTorreNoProjeto
SELECT COALESCE(SUM(cabeca), 0) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemTComumPorTipoTorreNoProjeto
SELECT COALESCE(SUM(t_comum), 0) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemPSComumPorTipoTorreNoProjeto
SELECT COALESCE(SUM(ps_comum), 0) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemPIComumPorTipoTorreNoProjeto
SELECT COALESCE(SUM(pi_comum), 0) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemStubPorTipoTorreNoProjeto
SELECT COALESCE(SUM(stub), 0) FROM ENG_BaseDados WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre;
-- PROC spENG_ContagemExtPePorTipoTorreNoProjeto
-- Vezes em que o componente aparece como extensão ou pé.
SELECT COUNT(*) FROM ENG_UsoComponente WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre
    AND parte IN ('EXT', 'PE') AND cod_componente = @cod_componente;
-- PROC spENG_ContagemPesPorTipoTorreNoProjeto
SELECT COUNT(*) FROM ENG_UsoComponente WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre
    AND parte = 'PE' AND cod_componente = @cod_componente;

-- ===== DENGConsultas: totais de posições (quantidade da posição x uso do componente) =====
-- PROC spENG_TotalPosicoesTipoNoCompCABECA
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte = 'CABECA' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompT_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte = 'T_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompPS_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte = 'PS_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompPI_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte = 'PI_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompSTUB
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte = 'STUB' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompEXT_PE
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND parte IN ('EXT', 'PE') AND cod_componente = @componente
GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesTipoNoCompGERAL
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaCABECA
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte = 'CABECA' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaT_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte = 'T_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaPS_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte = 'PS_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaPI_COMUM
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte = 'PI_COMUM' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaSTUB
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte = 'STUB' GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaEXT_PE
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND estrutura = @estrutura AND parte IN ('EXT', 'PE')
    AND cod_componente = @componente GROUP BY posicao ORDER BY posicao;
-- PROC spENG_TotalPosicoesPorEstruturaGERAL
SELECT posicao, material, qual, comprimento, peso_u, SUM(qtd_total) AS qtd_total, SUM(peso_total) AS peso_total FROM ENG_PosicaoEstrutura
WHERE id_projeto = @id_projeto AND estrutura = @estrutura GROUP BY posicao ORDER BY posicao;

-- ===== DENGConsultas: romaneios =====
-- PROC spENG_Get_Romaneios
SELECT cod_romaneio, COUNT(*) AS itens, SUM(quantidade) AS quantidade, SUM(peso) AS peso FROM ENG_Romaneio
WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre GROUP BY cod_romaneio ORDER BY cod_romaneio;
-- PROC spENG_Compara_Romaneio
-- Por posição: o total do projeto para o tipo de torre, o que o romaneio leva e a diferença.
WITH projeto AS (SELECT posicao, SUM(qtd_total) AS qtd, SUM(peso_total) AS peso FROM ENG_PosicaoEstrutura
                 WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre GROUP BY posicao),
     romaneio AS (SELECT posicao, SUM(quantidade) AS qtd, SUM(peso) AS peso FROM ENG_Romaneio
                  WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre AND cod_romaneio = @cod_romaneio GROUP BY posicao),
     pos AS (SELECT posicao FROM projeto UNION SELECT posicao FROM romaneio)
SELECT pos.posicao, COALESCE(p.qtd, 0) AS qtd_projeto, COALESCE(r.qtd, 0) AS qtd_romaneio,
       COALESCE(p.qtd, 0) - COALESCE(r.qtd, 0) AS diferenca, COALESCE(p.peso, 0.0) AS peso_projeto, COALESCE(r.peso, 0.0) AS peso_romaneio
FROM pos LEFT JOIN projeto p ON p.posicao = pos.posicao LEFT JOIN romaneio r ON r.posicao = pos.posicao ORDER BY pos.posicao;
-- PROC spENG_Compara_Romaneio_TODOS
-- O mesmo, com todos os romaneios do tipo de torre somados.
WITH projeto AS (SELECT posicao, SUM(qtd_total) AS qtd, SUM(peso_total) AS peso FROM ENG_PosicaoEstrutura
                 WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre GROUP BY posicao),
     romaneio AS (SELECT posicao, SUM(quantidade) AS qtd, SUM(peso) AS peso FROM ENG_Romaneio
                  WHERE id_projeto = @id_projeto AND cod_tipo_torre = @cod_tipo_torre GROUP BY posicao),
     pos AS (SELECT posicao FROM projeto UNION SELECT posicao FROM romaneio)
SELECT pos.posicao, COALESCE(p.qtd, 0) AS qtd_projeto, COALESCE(r.qtd, 0) AS qtd_romaneio,
       COALESCE(p.qtd, 0) - COALESCE(r.qtd, 0) AS diferenca, COALESCE(p.peso, 0.0) AS peso_projeto, COALESCE(r.peso, 0.0) AS peso_romaneio
FROM pos LEFT JOIN projeto p ON p.posicao = pos.posicao LEFT JOIN romaneio r ON r.posicao = pos.posicao ORDER BY pos.posicao;

-- ===== DGenericosEdicao (D3) =====
-- Procedimentos de nome fixo de DGenericosEdicao (Materiais, Admissao, LancamentoNF). Os que gravam devolvem o número de
-- linhas (ele confere "== 1"), e os de fornecedor e de lançamento devolvem o id novo no parâmetro de saída.

-- PROC spPOP_Materiais_ItensSolicitacaoSalvar
-- Item de uma solicitação de materiais (SalvarListaMateriais).
INSERT INTO POP_Materiais_ItensSolicitacao (idSolicitacao, idMaterial, idSituacao, qtdSolicitada, qtdAtendida, qtdSaldo, url)
VALUES (@idSolicitacao, @idMaterial, @idSituacao, @qtdSolicitada, @qtdAtendida, @qtdSaldo, @url);

-- PROC spPOP_Materiais_ItensSolicitacaoAnalisar
-- A análise do item: quantidades aprovada e pré-aprovada, local de compra (SalvarListaMateriaisAnalisados).
UPDATE POP_Materiais_ItensSolicitacao
SET idSituacao = @idSituacao, qtdSolicitada = @qtdSolicitada, qtdAprovada = @qtdAprovada, qtdPreAprovada = @qtdPreAprovada,
    qtdAtendida = @qtdAtendida, qtdSaldo = @qtdSaldo, url = @url, localCompra = @localCompra
WHERE idSolicitacao = @idSolicitacao AND idMaterial = @idMaterial;

-- PROC spPOP_Materiais_ItensSolicitacaoAtualizarAnalisados_TEMP
-- Só a quantidade aprovada e a observação de um item já analisado (AtualizarListaMateriaisAnalisados).
UPDATE POP_Materiais_ItensSolicitacao
SET idSituacao = @idSituacao, qtdAprovada = @qtdAprovada, observacao = @observacao
WHERE idSolicitacao = @idSolicitacao AND idMaterial = @idMaterial;

-- PROC spPOP_Materiais_ItensSolicitacaoAtualizarAnalisadosAlmox_TEMP
-- O almoxarifado: aprovada, atendida, saldo e observação (AtualizarListaMateriaisAnalisadosAlmox).
UPDATE POP_Materiais_ItensSolicitacao
SET idSituacao = @idSituacao, qtdAprovada = @qtdAprovada, qtdAtendida = @qtdAtendida, qtdSaldo = @qtdSaldo, observacao = @observacao
WHERE idSolicitacao = @idSolicitacao AND idMaterial = @idMaterial;

-- PROC spPOP_Materiais_ItensSolicitacaoAtualizar
UPDATE POP_Materiais_ItensSolicitacao
SET idSituacao = @idSituacao, qtdSolicitada = @qtdSolicitada, qtdAtendida = @qtdAtendida, qtdSaldo = @qtdSaldo, url = @url
WHERE idSolicitacao = @idSolicitacao AND idMaterial = @idMaterial;

-- PROC spPOP_Materiais_ComprasItemSalvar
-- Item de compra de uma solicitação (SalvarListaMateriaisCompras).
INSERT INTO POP_Materiais_ComprasItem (idSolicitacao, idMaterial, idSituacao, unidade, url, qtdSolicitada)
VALUES (@idSolicitacao, @idMaterial, @idSituacao, @unidade, @url, @qtdSolicitada);

-- PROC spINF_Atributos_Incluir
-- Atributo ligado a um equipamento (InserirAtributo).
INSERT INTO INF_Atributos (idAtributo, idEquipamento, nomeAtributo)
VALUES (@idAtributo, @idEquipamento, @nomeAtributo);

-- PROC spAparelho_inseriraparelho
INSERT INTO Aparelho (marca, modelo, imei, situacao, observacao, datacompra)
VALUES (@marca, @modelo, @imei, @situacao, @observacao, @datacompra);

-- PROC spAparelho_editaraparelho
UPDATE Aparelho
SET marca = @marca, modelo = @modelo, imei = @imei, situacao = @situacao, observacao = @observacao, datacompra = @datacompra
WHERE idaparelho = @idaparelho;

-- PROC spLinha_inserirlinha
INSERT INTO Linha (idoperadora, iddados, idgrupo, situacao, numero, observacao)
VALUES (@idoperadora, @iddados, @idgrupo, @situacao, @numero, @observacao);

-- PROC spLinha_editarlinha
UPDATE Linha
SET idoperadora = @idoperadora, iddados = @iddados, idgrupo = @idgrupo, situacao = @situacao, numero = @numero, observacao = @observacao
WHERE idlinha = @idlinha;

-- PROC spSIS_InstaladorInserir
-- O arquivo do instalador do sistema (UpInstalador).
INSERT INTO SIS_Instalador (dataUpload, nomeArquivo, arquivo)
VALUES (@dataUpload, @nomeArquivo, @arquivo);

-- PROC spINF_UsrEquipamento_Incluir
-- Equipamento entregue a um usuário (UsrEquipamentoInserir).
INSERT INTO INF_UsrEquipamento (idUser, idTipoEquipamento, idEquipamento, usrRegistro, dtRegistro)
VALUES (@idUser, @idTipoEquipamento, @idEquipamento, @usrRegistro, @dtRegistro);

-- PROC spINF_Inserir_Computador
INSERT INTO INF_Computador (tipo, marca, placaVideo, modelo, processador, memoria, hd, ssd, so, sn, estado, observacao, nomeMaquina)
VALUES (@tipo, @marca, @placaVideo, @modelo, @processador, @memoria, @hd, @ssd, @so, @sn, @estado, @observacao, @nomeMaquina);

-- PROC spINF_Editar_Computador
UPDATE INF_Computador
SET tipo = @tipo, marca = @marca, placaVideo = @placaVideo, modelo = @modelo, processador = @processador, memoria = @memoria,
    hd = @hd, ssd = @ssd, so = @so, sn = @sn, estado = @estado, observacao = @observacao, nomeMaquina = @nomeMaquina
WHERE idpc = @idpc;

-- PROC spPOP_Admissao_SolicitacaoSemEncarregadoInserir_
-- Solicitação de admissão: temporária (com data de término) ou de efetivo (sem), com ou sem encarregado.
INSERT INTO POP_Admissao_Solicitacao (idSolicitante, idProjeto, idAtividade, idQuadro, equipe, idLocalContratacao, efetivo, observacao, data, dataSolicitacao, dataTermino)
VALUES (@idSolicitante, @idProjeto, @idAtividade, @idQuadro, @equipe, @idLocalContratacao, 0, @observacao, @data, @dataSolicitacao, @dataTermino);

-- PROC spPOP_Admissao_SolicitacaoComEncarregadoInserir_
INSERT INTO POP_Admissao_Solicitacao (idSolicitante, idProjeto, idAtividade, idQuadro, equipe, idLocalContratacao, idEncarregado, efetivo, observacao, data, dataSolicitacao, dataTermino)
VALUES (@idSolicitante, @idProjeto, @idAtividade, @idQuadro, @equipe, @idLocalContratacao, @idEncarregado, 0, @observacao, @data, @dataSolicitacao, @dataTermino);

-- PROC spPOP_Admissao_SolicitacaoEfetivoSemEncarregadoInserir
INSERT INTO POP_Admissao_Solicitacao (idSolicitante, idProjeto, idAtividade, idQuadro, equipe, idLocalContratacao, efetivo, observacao, data, dataSolicitacao)
VALUES (@idSolicitante, @idProjeto, @idAtividade, @idQuadro, @equipe, @idLocalContratacao, 1, @observacao, @data, @dataSolicitacao);

-- PROC spPOP_Admissao_SolicitacaoEfetivoComEncarregadoInserir
INSERT INTO POP_Admissao_Solicitacao (idSolicitante, idProjeto, idAtividade, idQuadro, equipe, idLocalContratacao, idEncarregado, efetivo, observacao, data, dataSolicitacao)
VALUES (@idSolicitante, @idProjeto, @idAtividade, @idQuadro, @equipe, @idLocalContratacao, @idEncarregado, 1, @observacao, @data, @dataSolicitacao);

-- PROC spPOP_Admissao_Candidato_Inserir_SemAprovacao
-- Candidato de uma solicitação de admissão, e a alteração com aprovação grava também a data da aprovação.
INSERT INTO POP_Admissao_Candidato (idSolicitacao, idFuncao, nivel, sequencia, situacao, nome, pis, cpf, observacao, dtNascimento)
VALUES (@idSolicitacao, @idFuncao, @nivel, @sequencia, @situacao, @nome, @pis, @cpf, @observacao, @dtNascimento);

-- PROC spPOP_Admissao_Candidato_Alterar_SemAprovacao
UPDATE POP_Admissao_Candidato
SET situacao = @situacao, nome = @nome, pis = @pis, cpf = @cpf, observacao = @observacao, dtNascimento = @dtNascimento
WHERE idCandidato = @idCandidato;

-- PROC spPOP_Admissao_Candidato_Alterar_ComAprovacao
UPDATE POP_Admissao_Candidato
SET situacao = @situacao, nome = @nome, pis = @pis, cpf = @cpf, observacao = @observacao, dtNascimento = @dtNascimento, dtAprovacao = @dtAprovacao
WHERE idCandidato = @idCandidato;

-- PROC spForn_inserirfornecedor
-- O fornecedor novo. @idfornecedor é de saída: o valor que chega é ignorado e volta o id gerado.
INSERT INTO Fornecedor (idcidade, nome, cpf_cnpj, contato, telefone, celular, email, website, ie, logradouro, numero, bairro, CEP, emailNF, terceirizado)
VALUES (@idcidade, @nome, @cpf_cnpj, @contato, @telefone, @celular, @email, @website, @ie, @logradouro, @numero, @bairro, @CEP, @emailNF, @terceirizado);
SELECT last_insert_rowid() AS "@idfornecedor";

-- PROC spForn_editarfornecedor
UPDATE Fornecedor
SET idcidade = @idcidade, nome = @nome, cpf_cnpj = @cpf_cnpj, contato = @contato, telefone = @telefone, celular = @celular,
    email = @email, website = @website, ie = @ie, logradouro = @logradouro, numero = @numero, bairro = @bairro, CEP = @CEP,
    emailNF = @emailNF, terceirizado = @terceirizado
WHERE idfornecedor = @idfornecedor;

-- PROC spLancFin_inserirlancamento
-- Lançamento de nota fiscal. @idlancamento é de saída, como o @idfornecedor acima.
INSERT INTO LancFin_Lancamento (idfuncionario, iditem, idfornecedor, codcoligada, tipolancamento, placa, cidade, uf, numeronf, numeroordem, valor, emissao, vencimento, ent_financeiro)
VALUES (@idfuncionario, @iditem, @idfornecedor, @codcoligada, @tipolancamento, @placa, @cidade, @uf, @numeronf, @numeroordem, @valor, @emissao, @vencimento, @ent_financeiro);
SELECT last_insert_rowid() AS "@idlancamento";

-- PROC spLancFin_editarlancamento
UPDATE LancFin_Lancamento
SET idfuncionario = @idfuncionario, iditem = @iditem, idfornecedor = @idfornecedor, codcoligada = @codcoligada, tipolancamento = @tipolancamento,
    placa = @placa, cidade = @cidade, uf = @uf, numeronf = @numeronf, numeroordem = @numeroordem, valor = @valor,
    emissao = @emissao, vencimento = @vencimento, ent_financeiro = @ent_financeiro
WHERE idlancamento = @idlancamento;

-- PROC spLancFin_inserirlancamento_Admin
-- O lançamento administrativo: sem item, placa nem tipo de lançamento.
INSERT INTO LancFin_Lancamento (idfuncionario, idfornecedor, codcoligada, cidade, uf, numeronf, numeroordem, valor, emissao, vencimento, ent_financeiro)
VALUES (@idfuncionario, @idfornecedor, @codcoligada, @cidade, @uf, @numeronf, @numeroordem, @valor, @emissao, @vencimento, @ent_financeiro);
