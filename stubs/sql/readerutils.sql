-- Tables of the ReaderUtils stand-in (stubs/ReaderUtils): each module's latest heartbeat, and the
-- data sources.
CREATE TABLE IF NOT EXISTS agent_status (
  module VARCHAR(64) NOT NULL PRIMARY KEY,
  ok TINYINT(1) NOT NULL,
  message VARCHAR(255) NOT NULL,
  `interval` INT NOT NULL,
  time DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS source (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(64) NOT NULL,
  description VARCHAR(255) NOT NULL,
  type VARCHAR(32) NOT NULL,
  url VARCHAR(255) NOT NULL
);
