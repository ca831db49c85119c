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

-- ===== DEngGeral =====
-- PROC spUSR_Acesso_AlterarProj
INSERT INTO USR_Acesso (user_id, user_maq, id_projeto, ult_acesso) VALUES (@user_id, @user_maq, @id_projeto, @ult_acesso)
    ON CONFLICT (user_id) DO UPDATE SET user_maq = excluded.user_maq, id_projeto = excluded.id_projeto, ult_acesso = excluded.ult_acesso;
-- PROC spENG_Cliente_Inserir
INSERT INTO ENG_Cad_Cliente (nome) VALUES (@nome);
-- PROC spENG_Cliente_Alterar
UPDATE ENG_Cad_Cliente SET nome = @nome WHERE id_cliente = @id_cliente;
-- PROC spENG_Projeto_Inserir
-- Sem id_projeto insere; com ele (AlterarProjeto) altera esse projeto.
INSERT INTO ENG_Cad_Projeto (id_cliente, descricao, tipo, extensao)
    SELECT @id_cliente, @descricao, @tipo, @extensao WHERE @id_projeto IS NULL;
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
