-- Schema of the requisition screen (Re_02_00 / Re_08_00): the tables and columns its SQL names.
-- Column types follow the DataTables the C# code merges the results into (Npgsql: smallint=Int16,
-- integer=Int32, bigint=Int64, double precision=Double, boolean=Boolean, text=String, date=DateTime).

-- The code writes dates as dd/MM/yyyy: every session of this database reads them day first.
DO $$ BEGIN
  EXECUTE format('ALTER DATABASE %I SET datestyle = %L', current_database(), 'ISO, DMY');
END $$;
SET datestyle = 'ISO, DMY';

CREATE TABLE diversos (
  record_id serial PRIMARY KEY, nome text NOT NULL DEFAULT '', cgc_cic text NOT NULL DEFAULT '');

CREATE TABLE empresa_clientes (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, cliente_id integer NOT NULL DEFAULT 0,
  tipo_cadastro integer NOT NULL DEFAULT 0, numero integer NOT NULL DEFAULT 0, situacao_cliente integer NOT NULL DEFAULT 0,
  plano_pagamento integer NOT NULL DEFAULT 0, tabela integer NOT NULL DEFAULT 0, cfo text NOT NULL DEFAULT '');

CREATE TABLE unidade (
  record_id serial PRIMARY KEY, abreviado text NOT NULL DEFAULT '', quantidade double precision NOT NULL DEFAULT 1);

CREATE TABLE empresa_grupo (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, numero integer NOT NULL DEFAULT 0,
  descricao text NOT NULL DEFAULT '');

CREATE TABLE estoque (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, codigo text NOT NULL DEFAULT '',
  codigo1 text NOT NULL DEFAULT '', codigo_barra text NOT NULL DEFAULT '', nome text NOT NULL DEFAULT '',
  marca text NOT NULL DEFAULT '', tipo integer NOT NULL DEFAULT 1, abc integer NOT NULL DEFAULT 0,
  situacao boolean NOT NULL DEFAULT true, produto_id integer NOT NULL DEFAULT 0,
  unidade integer NOT NULL DEFAULT 0, medida_entrada integer NOT NULL DEFAULT 0, medida_saida integer NOT NULL DEFAULT 0,
  quantidade double precision NOT NULL DEFAULT 0, minimo double precision NOT NULL DEFAULT 0,
  qtd_estocagem double precision NOT NULL DEFAULT 1, custo_medio double precision NOT NULL DEFAULT 0,
  custo_mercadoria double precision NOT NULL DEFAULT 0, controla_lote boolean NOT NULL DEFAULT false,
  cst_pis integer NOT NULL DEFAULT 0, cst_cofins integer NOT NULL DEFAULT 0);

CREATE TABLE estoque_venda (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, codigo text NOT NULL DEFAULT '',
  tabela smallint NOT NULL DEFAULT 1);

CREATE TABLE produtos_receita (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, codigo text NOT NULL DEFAULT '',
  componente text NOT NULL DEFAULT '', quantidade double precision NOT NULL DEFAULT 0,
  custo double precision NOT NULL DEFAULT 0, unidade integer NOT NULL DEFAULT 0);

CREATE TABLE produtos_lote (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, codigo text NOT NULL DEFAULT '',
  lote text NOT NULL DEFAULT '', validade date, quantidade double precision NOT NULL DEFAULT 0,
  fornecedor text NOT NULL DEFAULT '');

CREATE TABLE contas (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, auxiliar integer NOT NULL DEFAULT 0,
  descricao text NOT NULL DEFAULT '', situacao integer NOT NULL DEFAULT 0);

CREATE TABLE centro_custo (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, auxiliar smallint NOT NULL DEFAULT 0,
  descricao text NOT NULL DEFAULT '', filho integer NOT NULL DEFAULT 0, sequencia integer NOT NULL DEFAULT 0);

CREATE TABLE centro_custo_m (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, auxiliar smallint NOT NULL DEFAULT 0,
  auxiliar_c integer NOT NULL DEFAULT 0, data date DEFAULT current_date, id_pedido bigint NOT NULL DEFAULT 0, nrocomum bigint NOT NULL DEFAULT 0,
  quantidade double precision NOT NULL DEFAULT 0, tipo smallint NOT NULL DEFAULT 0, valor double precision NOT NULL DEFAULT 0,
  pedido integer NOT NULL DEFAULT 0, uso integer NOT NULL DEFAULT 0);

CREATE TABLE empresa_parametro (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL, item integer NOT NULL, campo_valor bigint DEFAULT 0,
  campo_string text NOT NULL DEFAULT '', status boolean NOT NULL DEFAULT false, UNIQUE (empresa_id, item));

CREATE TABLE empresa_grade_itens (
  record_id serial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, tipo integer NOT NULL DEFAULT 0,
  numero integer NOT NULL DEFAULT 0, campo text NOT NULL DEFAULT '', ativo boolean NOT NULL DEFAULT true,
  read_write boolean NOT NULL DEFAULT false);

CREATE TABLE pedido (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, uso integer NOT NULL DEFAULT 0,
  pedido integer NOT NULL DEFAULT 0, cliente_id integer NOT NULL DEFAULT 0, vendedor integer NOT NULL DEFAULT 0,
  emissao date NOT NULL DEFAULT current_date, entrega date NOT NULL DEFAULT current_date, hora text NOT NULL DEFAULT '', lancamento timestamp DEFAULT now(),
  situacao boolean NOT NULL DEFAULT false, em_uso boolean NOT NULL DEFAULT false, caixa boolean NOT NULL DEFAULT false,
  atualizou_estoque boolean NOT NULL DEFAULT false, status boolean NOT NULL DEFAULT true,
  possui_cupom boolean NOT NULL DEFAULT false, possui_nota boolean NOT NULL DEFAULT false,
  nrocomum bigint NOT NULL DEFAULT 0, total_pedido double precision NOT NULL DEFAULT 0, n_os integer NOT NULL DEFAULT 0,
  itens integer NOT NULL DEFAULT 0, pagto_loja text NOT NULL DEFAULT '', transferencia integer NOT NULL DEFAULT 0,
  destino integer NOT NULL DEFAULT 0, plano_pagamento_id integer NOT NULL DEFAULT 0, transporte_id integer NOT NULL DEFAULT 0,
  pedido_original text NOT NULL DEFAULT '', ordem_producao text NOT NULL DEFAULT '');

CREATE TABLE pedido_item (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, uso integer NOT NULL DEFAULT 0,
  pedido integer NOT NULL DEFAULT 0, item smallint NOT NULL DEFAULT 0, codigo text NOT NULL DEFAULT '',
  produto text NOT NULL DEFAULT '', unidade text NOT NULL DEFAULT '', marca text NOT NULL DEFAULT '',
  cfo text NOT NULL DEFAULT '', observacao text NOT NULL DEFAULT '', lotes text NOT NULL DEFAULT '', grade text NOT NULL DEFAULT '0',
  quantidade double precision NOT NULL DEFAULT 0, unitario double precision NOT NULL DEFAULT 0,
  desconto double precision NOT NULL DEFAULT 0, teto double precision NOT NULL DEFAULT 0, pis double precision NOT NULL DEFAULT 0,
  cofins double precision NOT NULL DEFAULT 0, imp_vii double precision NOT NULL DEFAULT 0, ipi double precision NOT NULL DEFAULT 0,
  despesa double precision NOT NULL DEFAULT 0, tipo integer NOT NULL DEFAULT 0, tipo_produto integer NOT NULL DEFAULT 0,
  produto_id integer NOT NULL DEFAULT 0, estoque_id integer NOT NULL DEFAULT 0, unidade_nro integer NOT NULL DEFAULT 0,
  conta_despesa integer NOT NULL DEFAULT 0, centro_custo smallint NOT NULL DEFAULT 0, n_os integer NOT NULL DEFAULT 0,
  tabela smallint NOT NULL DEFAULT 1, decimaisu smallint NOT NULL DEFAULT 2, decimaisq smallint NOT NULL DEFAULT 2,
  status boolean NOT NULL DEFAULT true, operacao boolean NOT NULL DEFAULT false, custo boolean NOT NULL DEFAULT false,
  atualizou_estoque boolean NOT NULL DEFAULT false);

CREATE TABLE corrente (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, numero bigint NOT NULL DEFAULT 0,
  nrocomum bigint NOT NULL DEFAULT 0, pedido integer NOT NULL DEFAULT 0, historico_id integer NOT NULL DEFAULT 0,
  auxiliar_conta integer NOT NULL DEFAULT 0, auxiliar_centrocusto integer NOT NULL DEFAULT 0,
  diversos_id integer NOT NULL DEFAULT 0, caixa_id integer NOT NULL DEFAULT 0, convenio_id integer NOT NULL DEFAULT 0,
  titulo integer NOT NULL DEFAULT 0, operacao integer NOT NULL DEFAULT 0, cartao integer NOT NULL DEFAULT 0,
  numero_banco integer NOT NULL DEFAULT 0, tipo integer NOT NULL DEFAULT 0, baixa integer NOT NULL DEFAULT 0,
  contra boolean NOT NULL DEFAULT false, status boolean NOT NULL DEFAULT true, situacao boolean NOT NULL DEFAULT true,
  data date DEFAULT current_date, lancamento timestamp DEFAULT now(), hora text NOT NULL DEFAULT '', nome_conta text NOT NULL DEFAULT '',
  historico text NOT NULL DEFAULT '', complemento text NOT NULL DEFAULT '', valor double precision NOT NULL DEFAULT 0);

CREATE TABLE contrapartida (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, conta bigint NOT NULL DEFAULT 0,
  contra bigint NOT NULL DEFAULT 0, nrocomum bigint NOT NULL DEFAULT 0);

CREATE TABLE caixa_movimento (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, uso integer NOT NULL DEFAULT 0,
  pedido integer NOT NULL DEFAULT 0, linha_digitavel text NOT NULL DEFAULT '');

CREATE TABLE cotacao (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, cotacao bigint NOT NULL DEFAULT 0,
  pedido integer NOT NULL DEFAULT 0);

CREATE TABLE nota (
  record_id bigserial PRIMARY KEY, empresa_id integer NOT NULL DEFAULT 0, uso integer NOT NULL DEFAULT 0,
  nota integer NOT NULL DEFAULT 0, pedido integer NOT NULL DEFAULT 0, cliente_id integer NOT NULL DEFAULT 0,
  data_emissao date DEFAULT current_date, status boolean NOT NULL DEFAULT true, estornada boolean NOT NULL DEFAULT false);

CREATE TABLE log_empresa (
  record_id bigserial PRIMARY KEY, empresa_id integer, data timestamp DEFAULT now(), operacao text, tabela text,
  id_registro bigint, valor text, programa text, documento text, complemento text);

CREATE TABLE erros_sistema (
  record_id bigserial PRIMARY KEY, data timestamp DEFAULT now(), empresa_id integer, programa text, mensagem text,
  metodo text, pilha text);

-- Parameters without which the screen closes on opening (company 1 of the settings).
INSERT INTO empresa_parametro (empresa_id, item, campo_valor) VALUES
  (1, 53, 3),  -- casas decimais quantidade
  (1, 29, 2);  -- casas decimais valor

-- Requisition counter (NumeroMaximo(56)); its status prices the items at the average cost.
INSERT INTO empresa_parametro (empresa_id, item, campo_valor, status) VALUES (1, 56, 0, true);
