#!/usr/bin/env python3
"""Substituto do SQL Server do banco ENG (dbSisIntegrado), na rede.

Fala a parte do protocolo TDS 7.x que o System.Data.SqlClient do Mono usa nas classes ENG: pre-login
(sem criptografia), login (aceita qualquer um), chamadas RPC a procedimentos com parâmetros nomeados
(e sp_executesql) e lotes de SQL em texto. Cada procedimento é SQL do SQLite, tirado do arquivo de
schema ao lado (dbSisIntegrado.sql, formato em "-- PROC nome"), rodado numa transação com os parâmetros
ligados por nome; as respostas são os resultados de verdade (conjuntos de linhas, linhas alteradas,
parâmetros de saída) ou um erro com a mensagem.

Uso: python3 ServidorENG.py PORTA ARQUIVO_DB   (escuta só em 127.0.0.1; um banco novo vem do schema)
"""
import datetime, decimal, os, re, socket, sqlite3, struct, sys, threading

SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'dbSisIntegrado.sql')
TAM_PACOTE = 4096
COLACAO = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
BASE = datetime.datetime(1900, 1, 1)
DATA_ISO = re.compile(r'^\d{4}-\d{2}-\d{2}[ T]\d{2}:\d{2}:\d{2}(\.\d+)?$')
trava = threading.Lock()


def ler_schema():
    texto = open(SCHEMA, encoding='utf-8').read()
    partes = re.split(r'^-- PROC (\S+)[^\n]*\n', texto, flags=re.M)
    return partes[0], {partes[i].lower(): partes[i + 1] for i in range(1, len(partes), 2)}


def comandos(sql):
    """Os comandos de um corpo: cada um termina com ';' no fim de uma linha."""
    for c in re.split(r';[ \t]*$', sql, flags=re.M):
        if re.sub(r'--[^\n]*', '', c).strip():
            yield c


class Params(dict):
    """Parâmetros por nome, sem diferença de caixa; o que não veio é NULL."""
    def __missing__(self, chave):
        return self.get(chave.lower())


# ---------- tipos: leitura dos parâmetros (TYPE_INFO + valor) ----------
FIXOS = {0x30: ('<B', 1), 0x32: ('<B', 1), 0x34: ('<h', 2), 0x38: ('<i', 4), 0x7F: ('<q', 8),
         0x3B: ('<f', 4), 0x3E: ('<d', 8)}


def ler_tipo(b, p):
    """TYPE_INFO em b[p:] -> (tipo, p): tipo é (código, tamanho, precisão, escala)."""
    t = b[p]; p += 1
    if t in FIXOS or t in (0x3A, 0x3C, 0x3D, 0x7A):
        return (t, None, 0, 0), p
    if t in (0x26, 0x68, 0x6D, 0x6E, 0x6F):
        return (t, b[p], 0, 0), p + 1
    if t in (0x6A, 0x6C):
        return (t, b[p], b[p + 1], b[p + 2]), p + 3
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
        n = struct.unpack_from('<H', b, p)[0]; p += 2
        return (t, n, 0, 0), p + (5 if t in (0xE7, 0xEF, 0xA7, 0xAF) else 0)
    raise ValueError('tipo TDS 0x%02X não suportado' % t)


def ler_valor(b, p, tipo):
    t, n = tipo[0], tipo[1]
    if t in FIXOS:
        f, n = FIXOS[t]
        return struct.unpack_from(f, b, p)[0], p + n
    if t in (0x3A, 0x3C, 0x3D, 0x7A):
        n = {0x3A: 4, 0x3C: 8, 0x3D: 8, 0x7A: 4}[t]
        return num_fixo(t, b[p:p + n]), p + n
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
        if n == 0xFFFF:  # (max): PLP em pedaços
            total = struct.unpack_from('<Q', b, p)[0]; p += 8
            if total == 0xFFFFFFFFFFFFFFFF:
                return None, p
            dados = b''
            while True:
                k = struct.unpack_from('<I', b, p)[0]; p += 4
                if not k:
                    break
                dados += b[p:p + k]; p += k
        else:
            k = struct.unpack_from('<H', b, p)[0]; p += 2
            if k == 0xFFFF:
                return None, p
            dados = b[p:p + k]; p += k
        if t in (0xE7, 0xEF):
            return dados.decode('utf-16-le'), p
        return (dados.decode('cp1252') if t in (0xA7, 0xAF) else dados), p
    k = b[p]; p += 1
    if k == 0:
        return None, p
    v = b[p:p + k]; p += k
    if t == 0x26:
        return int.from_bytes(v, 'little', signed=True), p
    if t == 0x68:
        return v[0], p
    if t == 0x6D:
        return struct.unpack('<d' if k == 8 else '<f', v)[0], p
    if t in (0x6A, 0x6C):
        d = decimal.Decimal(int.from_bytes(v[1:], 'little')).scaleb(-tipo[3])
        d = d if v[0] else -d
        return (int(d) if tipo[3] == 0 else float(d)), p
    return num_fixo({0x6E: 0x3C if k == 8 else 0x7A, 0x6F: 0x3D if k == 8 else 0x3A}[t], v), p


def num_fixo(t, v):
    if t == 0x3C:
        a, b = struct.unpack('<iI', v); return ((a << 32) + b) / 10000
    if t == 0x7A:
        return struct.unpack('<i', v)[0] / 10000
    if t == 0x3D:
        d, s = struct.unpack('<iI', v)
        return texto_data(BASE + datetime.timedelta(days=d, milliseconds=round(s * 10 / 3)))
    d, m = struct.unpack('<HH', v)
    return texto_data(BASE + datetime.timedelta(days=d, minutes=m))


def texto_data(dt):
    return dt.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (dt.microsecond // 1000)


# ---------- tipos: escrita dos resultados ----------
def us(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def bv(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def tipo_da_coluna(valores):
    vs = [v for v in valores if v is not None]
    if vs and all(isinstance(v, int) for v in vs):  # int, como o SQL Server; bigint só o que não cabe
        return (0x26, 4 if all(-2 ** 31 <= v < 2 ** 31 for v in vs) else 8, 0, 0)
    if vs and all(isinstance(v, (int, float)) for v in vs):
        return (0x6D, 8, 0, 0)
    if vs and all(isinstance(v, str) and DATA_ISO.match(v) for v in vs):
        return (0x6F, 8, 0, 0)
    if any(isinstance(v, bytes) for v in vs):
        return (0xA5, 0xFFFF, 0, 0)
    longo = any(len(str(v)) > 4000 for v in vs)
    return (0xE7, 0xFFFF if longo else 8000, 0, 0)


def escrever_tipo(tipo):
    t, n, prec, esc = tipo
    if t in (0x6A, 0x6C):
        return bytes([t, n, prec, esc])
    if t in (0xE7, 0xEF, 0xA7, 0xAF):
        return bytes([t]) + struct.pack('<H', n) + COLACAO
    if t in (0xA5, 0xAD):
        return bytes([t]) + struct.pack('<H', n)
    return bytes([t, n]) if n is not None else bytes([t])


def escrever_valor(tipo, v):
    t, n, prec, esc = tipo
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
        if v is None:
            return b'\xff' * (8 if n == 0xFFFF else 2)
        d = v if isinstance(v, bytes) else str(v).encode('cp1252' if t in (0xA7, 0xAF) else 'utf-16-le', 'replace')
        if n == 0xFFFF:
            return struct.pack('<QI', len(d), len(d)) + d + b'\0\0\0\0' if d else struct.pack('<QI', 0, 0)
        return struct.pack('<H', len(d)) + d
    if v is None:
        return b'\0'
    if t == 0x26:
        return bytes([n]) + int(v).to_bytes(n, 'little', signed=True)
    if t == 0x68:
        return b'\x01' + bytes([1 if v else 0])
    if t == 0x6D:
        return bytes([n]) + struct.pack('<d' if n == 8 else '<f', float(v))
    if t in (0x6A, 0x6C):
        i = int((decimal.Decimal(str(v)) * 10 ** esc).to_integral_value())
        return bytes([n, 1 if i >= 0 else 0]) + abs(i).to_bytes(n - 1, 'little')
    if t == 0x6F:
        dt = datetime.datetime.fromisoformat(str(v)) - BASE
        return b'\x08' + struct.pack('<iI', dt.days, round((dt.seconds + dt.microseconds / 1e6) * 300))
    if t == 0x6E:
        i = round(float(v) * 10000)
        return b'\x08' + struct.pack('<iI', i >> 32, i & 0xFFFFFFFF)
    raise ValueError('tipo de saída 0x%02X não suportado' % t)


def done(token, status, cmd, linhas):
    return struct.pack('<BHHQ', token, status, cmd, linhas)


def erro(msg, proc=''):
    corpo = struct.pack('<iBB', 50000, 1, 16) + us(msg) + bv('ServidorENG') + bv(proc) + struct.pack('<i', 1)
    return b'\xAA' + struct.pack('<H', len(corpo)) + corpo


# ---------- execução ----------
def executar(db, sql, params, saidas, token_fim, proc=''):
    """Roda os comandos numa transação; devolve os tokens da resposta."""
    out, valores_saida = [], {}
    fim_cmd = 0xFD if token_fim == 0xFD else 0xFF  # num lote, DONE; num procedimento, DONEINPROC
    with trava:
        try:
            db.execute('BEGIN')
            for c in comandos(sql):
                cur = db.execute(c, params)
                if cur.description is None:
                    out.append(done(fim_cmd, 0x11, 0xC3, max(cur.rowcount, 0)))
                    continue
                nomes = [d[0] for d in cur.description]
                linhas = cur.fetchall()
                if all(n.startswith('@') for n in nomes):
                    for i, n in enumerate(nomes):
                        valores_saida[n[1:].lower()] = linhas[0][i] if linhas else None
                    continue
                tipos = [tipo_da_coluna(col) for col in zip(*linhas)] if linhas else [(0xE7, 8000, 0, 0)] * len(nomes)
                meta = b''.join(struct.pack('<IH', 0, 1) + escrever_tipo(t) + bv(n) for t, n in zip(tipos, nomes))
                out.append(b'\x81' + struct.pack('<H', len(nomes)) + meta)
                out += [b'\xD1' + b''.join(escrever_valor(t, v) for t, v in zip(tipos, l)) for l in linhas]
                out.append(done(fim_cmd, 0x11, 0xC1, len(linhas)))
            db.execute('COMMIT')
        except Exception as e:
            if db.in_transaction:
                db.execute('ROLLBACK')
            return erro(str(e), proc) + done(token_fim, 0x02, 0, 0)
    if token_fim == 0xFD:
        if out:  # o último DONE do lote é o final
            out[-1] = bytes([0xFD, out[-1][1] & ~0x01]) + out[-1][2:]
        return b''.join(out) or done(0xFD, 0, 0, 0)
    out.append(b'\x79' + struct.pack('<i', 0))
    for i, (nome, tipo) in enumerate(saidas):
        v = valores_saida.get(nome.lstrip('@').lower())
        out.append(b'\xAC' + struct.pack('<H', i) + bv(nome) + b'\x01' + struct.pack('<IH', 0, 0)
                   + escrever_tipo(tipo) + escrever_valor(tipo, v))
    return b''.join(out) + done(0xFE, 0, 0, 0)


def rpc(db, procs, b):
    p = struct.unpack_from('<I', b)[0]  # ALL_HEADERS
    n = struct.unpack_from('<H', b, p)[0]; p += 2
    if n == 0xFFFF:
        ident = struct.unpack_from('<H', b, p)[0]; p += 2
        nome = {10: 'sp_executesql'}.get(ident, 'proc %d' % ident)
    else:
        nome = b[p:p + 2 * n].decode('utf-16-le'); p += 2 * n
    p += 2  # OptionFlags
    params, saidas, posicionais = Params(), [], []
    while p < len(b):
        k = b[p]; pnome = b[p + 1:p + 1 + 2 * k].decode('utf-16-le'); p += 1 + 2 * k
        status = b[p]; p += 1
        tipo, p = ler_tipo(b, p)
        v, p = ler_valor(b, p, tipo)
        params[pnome.lstrip('@').lower()] = v
        posicionais.append(v)
        if status & 1:
            saidas.append((pnome, tipo))
    if nome.lower() == 'sp_executesql':
        return executar(db, posicionais[0], params, saidas, 0xFE, nome)
    corpo = procs.get(nome.lower().split('.')[-1].strip('[]'))
    if corpo is None:
        return erro("Could not find stored procedure '%s'." % nome, nome) + done(0xFE, 0x02, 0, 0)
    return executar(db, corpo, params, saidas, 0xFE, nome)


def login_ok(banco):
    def env(tipo, novo, velho=''):
        c = bytes([tipo]) + bv(novo) + bv(velho)
        return b'\xE3' + struct.pack('<H', len(c)) + c
    ack = b'\x01' + struct.pack('>I', 0x74000004) + bv('ServidorENG') + bytes([11, 0, 0, 0])
    col = bytes([7, 5]) + COLACAO + b'\0'
    return (b'\xAD' + struct.pack('<H', len(ack)) + ack + env(1, banco, 'master')
            + b'\xE3' + struct.pack('<H', len(col)) + col + env(4, str(TAM_PACOTE), str(TAM_PACOTE))
            + done(0xFD, 0, 0, 0))


# ---------- pacotes ----------
def receber(s):
    """Uma mensagem inteira (pacotes até o de fim): (tipo, dados) ou None no fim da conexão."""
    dados, tipo = b'', None
    while True:
        cab = ler_n(s, 8)
        if cab is None:
            return None
        tipo, status, n = cab[0], cab[1], struct.unpack('>H', cab[2:4])[0]
        dados += ler_n(s, n - 8) or b''
        if status & 1:
            return tipo, dados


def ler_n(s, n):
    b = b''
    while len(b) < n:
        r = s.recv(n - len(b))
        if not r:
            return None
        b += r
    return b


def enviar(s, dados, tipo=4):
    m = TAM_PACOTE - 8
    partes = [dados[i:i + m] for i in range(0, len(dados), m)] or [b'']
    for i, d in enumerate(partes):
        fim = 1 if i == len(partes) - 1 else 0
        s.sendall(struct.pack('>BBHHBB', tipo, fim, len(d) + 8, 0, (i + 1) % 256, 0) + d)


def atender(s, arquivo):
    db = sqlite3.connect(arquivo, isolation_level=None, timeout=30)
    _, procs = ler_schema()
    banco = 'dbSisIntegrado'
    try:
        while True:
            msg = receber(s)
            if msg is None:
                return
            tipo, b = msg
            if tipo == 0x12:  # PRELOGIN: versão, criptografia = 2 (não há), instância, MARS
                opcoes = [(0, b'\x0b\x00\x00\x00\x00\x00'), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]
                p, cab, corpo = 5 * len(opcoes) + 1, b'', b''
                for o, v in opcoes:
                    cab += struct.pack('>BHH', o, p + len(corpo), len(v)); corpo += v
                enviar(s, cab + b'\xff' + corpo)
            elif tipo == 0x10:  # LOGIN7: aceita qualquer login
                ib, cch = struct.unpack_from('<HH', b, 68)
                banco = b[ib:ib + 2 * cch].decode('utf-16-le') or banco
                enviar(s, login_ok(banco))
            elif tipo == 0x03:
                try:
                    enviar(s, rpc(db, procs, b))
                except Exception as e:
                    enviar(s, erro('RPC: %s' % e) + done(0xFE, 0x02, 0, 0))
            elif tipo == 0x01:  # lote de SQL em texto
                sql = b[struct.unpack_from('<I', b)[0]:].decode('utf-16-le')
                enviar(s, executar(db, sql, Params(), [], 0xFD))
            elif tipo == 0x06:  # atenção
                enviar(s, done(0xFD, 0x20, 0, 0))
    finally:
        db.close(); s.close()


def main():
    porta, arquivo = int(sys.argv[1]), sys.argv[2]
    if not os.path.exists(arquivo) or os.path.getsize(arquivo) == 0:
        db = sqlite3.connect(arquivo)
        db.executescript(ler_schema()[0]); db.close()
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(('127.0.0.1', porta)); srv.listen(16)
    print('ServidorENG em 127.0.0.1:%d, banco %s' % (porta, arquivo), flush=True)
    while True:
        c, _ = srv.accept()
        threading.Thread(target=atender, args=(c, arquivo), daemon=True).start()


if __name__ == '__main__':
    main()
