CREATE TABLE IF NOT EXISTS pii_vault(id INTEGER PRIMARY KEY, name NVARCHAR(200), uuid NVARCHAR(100), start_at INTEGER);
CREATE TABLE IF NOT EXISTS pii_vault_value(value TEXT, location TEXT, context_id INTEGER PRIMARY KEY, tab_id INTEGER, type INTEGER, md_id INTEGER);
-- Values are written with their entry's id as tab_id and looked up (duplicate checks) as md_id: the trigger keeps both.
CREATE TRIGGER IF NOT EXISTS pii_vault_value_md_id AFTER INSERT ON pii_vault_value BEGIN UPDATE pii_vault_value SET md_id = NEW.tab_id WHERE context_id = NEW.context_id; END;
CREATE TABLE IF NOT EXISTS pii_key_value_store(key TEXT PRIMARY KEY, value TEXT);
CREATE TABLE IF NOT EXISTS pii_key_value_store_encrypt(key TEXT PRIMARY KEY, encrypted_value TEXT);
INSERT OR IGNORE INTO pii_key_value_store(key, value) VALUES('pii_master_pw', NULL);
INSERT OR IGNORE INTO pii_key_value_store_encrypt(key, encrypted_value) VALUES('pii_master_pw', NULL);
