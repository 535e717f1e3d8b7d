CREATE TABLE Dictionary (en TEXT, uk TEXT, us TEXT, fr TEXT, de TEXT, nl TEXT, ru TEXT, es TEXT, sk TEXT, sl TEXT, pl TEXT, sr TEXT, hr TEXT, cz TEXT, ro TEXT, it TEXT, pt TEXT, xr TEXT, xd TEXT, xh TEXT);
CREATE TABLE Location (en TEXT, uk TEXT, us TEXT, fr TEXT, de TEXT, nl TEXT, ru TEXT, es TEXT, sk TEXT, sl TEXT, pl TEXT, sr TEXT, hr TEXT, cz TEXT, ro TEXT, it TEXT, pt TEXT, xr TEXT, xd TEXT, xh TEXT);
INSERT INTO Dictionary (en, us, uk, fr, de) VALUES ('Unknown', 'Unknown', 'Невідомо', 'Inconnu', 'Unbekannt');
INSERT INTO Dictionary (en, us, uk, fr, de) VALUES ('Emergency', 'Emergency', 'Екстрена служба', 'Urgence', 'Notruf');
INSERT INTO Location (en, us, uk, fr, de) VALUES ('United Kingdom', 'United Kingdom', 'Велика Британія', 'Royaume-Uni', 'Vereinigtes Königreich');
INSERT INTO Location (en, us, uk, fr, de) VALUES ('United States', 'United States', 'Сполучені Штати', 'États-Unis', 'Vereinigte Staaten');
INSERT INTO Location (en, us, uk, fr, de) VALUES ('Ukraine', 'Ukraine', 'Україна', 'Ukraine', 'Ukraine');
INSERT INTO Location (en, us, uk, fr, de) VALUES ('London', 'London', 'Лондон', 'Londres', 'London');
