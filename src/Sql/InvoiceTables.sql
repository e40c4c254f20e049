-- SQLite schema of the two tables that InvoiceHis and InvoiceReturn are stored in: one column per
-- stored property, under the property's own name; kprqDateTime has no column.
CREATE TABLE IF NOT EXISTS Invoice_His (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Fpqqlsh TEXT,
    Fpdm TEXT,
    Fphm TEXT,
    Kprq TEXT,
    Fpjz TEXT,
    Fplx TEXT,
    Data TEXT,
    Status TEXT,
    ErrorMsg TEXT,
    Ts TEXT
);

CREATE TABLE IF NOT EXISTS Invoice_ReturnMsg (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Fpqqlsh TEXT,
    MqMessage TEXT,
    Status TEXT,
    Ts TEXT
);
