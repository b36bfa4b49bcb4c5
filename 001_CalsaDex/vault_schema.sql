CREATE TABLE IF NOT EXISTS pii_vault(id INTEGER PRIMARY KEY, name NVARCHAR(200), uuid NVARCHAR(100), start_at INTEGER);
CREATE TABLE IF NOT EXISTS pii_vault_value(value TEXT, location TEXT, context_id INTEGER PRIMARY KEY, tab_id INTEGER, type INTEGER);
CREATE TABLE IF NOT EXISTS pii_key_value_store(key TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS pii_key_value_store_encrypt(key TEXT PRIMARY KEY, encrypted_value TEXT);
INSERT OR IGNORE INTO pii_key_value_store(key, value) VALUES('pii_master_pw', NULL);
INSERT OR IGNORE INTO pii_key_value_store_encrypt(key, encrypted_value) VALUES('pii_master_pw', NULL);
