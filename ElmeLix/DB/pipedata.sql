-- Schema of a project file (DB/pipedata.accdb, template DB/pipedata.accdb.org), an SQLite file
-- read through the stand-in for the Access engine's OLE DB provider (stubs/OleDb). The declared
-- types are Access SQL names, reported as the ACE types: VARCHAR(n) and LONGTEXT String,
-- REAL Single, DOUBLE Double, DATETIME DateTime, LONGBINARY byte[] (OLE Object) and COUNTER Int32
-- (AutoNumber). SQLite fills an AutoNumber column only for an INTEGER PRIMARY KEY, so each UID is
-- filled by the trigger after its table when the INSERT leaves it out.

CREATE TABLE 사업정보
(
    사업코드 VARCHAR(20) NOT NULL PRIMARY KEY,
    사업명 VARCHAR(255),
    발주처 VARCHAR(255),
    사업시작일 DATETIME NOT NULL,
    사업완료일 DATETIME NOT NULL,
    UID COUNTER UNIQUE
);

CREATE TRIGGER 사업정보_UID AFTER INSERT ON 사업정보 WHEN NEW.UID IS NULL
BEGIN
    UPDATE 사업정보 SET UID = (SELECT IFNULL(MAX(UID), 0) + 1 FROM 사업정보) WHERE rowid = NEW.rowid;
END;

CREATE TABLE 보고서정보
(
    사업코드 VARCHAR(20),
    보고서번호 VARCHAR(50) NOT NULL PRIMARY KEY,
    관로번호 VARCHAR(255),
    매설년수 VARCHAR(255),
    도엽번호 VARCHAR(255),
    조사목적 VARCHAR(255),
    조사일자 DATETIME NOT NULL,
    조사자 VARCHAR(255),
    시공자 VARCHAR(255),
    처리구역 VARCHAR(255),
    배수구역 VARCHAR(255),
    배수분구 VARCHAR(255),
    배수방식 VARCHAR(255),
    시도 VARCHAR(255),
    구군 VARCHAR(255),
    면동 VARCHAR(255),
    시군구 VARCHAR(255),
    읍면동리 VARCHAR(255),
    나머지주소 VARCHAR(255),
    지번 VARCHAR(255),
    관종 VARCHAR(255),
    규격 VARCHAR(255),
    구분 VARCHAR(255),
    배수체계 VARCHAR(255),
    맨홀번호 VARCHAR(255),
    맨홀종류 VARCHAR(255),
    맨홀재질 VARCHAR(255),
    맨홀인버트 VARCHAR(255),
    사다리모양 VARCHAR(255),
    맨홀EL REAL NOT NULL DEFAULT 0,
    맨홀크기 REAL NOT NULL DEFAULT 0,
    맨홀깊이 REAL NOT NULL DEFAULT 0,
    맨홀번호2 VARCHAR(255),
    맨홀종류2 VARCHAR(255),
    맨홀재질2 VARCHAR(255),
    맨홀인버트2 VARCHAR(255),
    사다리모양2 VARCHAR(255),
    맨홀EL2 REAL NOT NULL DEFAULT 0,
    맨홀크기2 REAL NOT NULL DEFAULT 0,
    맨홀깊이2 REAL NOT NULL DEFAULT 0,
    연장 REAL NOT NULL DEFAULT 0,
    총주행거리 REAL NOT NULL DEFAULT 0,
    미주행발생지점 REAL NOT NULL DEFAULT 0,
    미주행사유 VARCHAR(255),
    미주행비고 VARCHAR(255),
    미주행발생지점2 REAL NOT NULL DEFAULT 0,
    미주행사유2 VARCHAR(255),
    미주행비고2 VARCHAR(255),
    시작맨홀위도 DOUBLE NOT NULL DEFAULT 0,
    시작맨홀경도 DOUBLE NOT NULL DEFAULT 0,
    하류맨홀위도 DOUBLE NOT NULL DEFAULT 0,
    하류맨홀경도 DOUBLE NOT NULL DEFAULT 0,
    비고 VARCHAR(255),
    CD번호 VARCHAR(255),
    동영상파일 LONGTEXT,
    UID COUNTER UNIQUE
);

CREATE TRIGGER 보고서정보_UID AFTER INSERT ON 보고서정보 WHEN NEW.UID IS NULL
BEGIN
    UPDATE 보고서정보 SET UID = (SELECT IFNULL(MAX(UID), 0) + 1 FROM 보고서정보) WHERE rowid = NEW.rowid;
END;

CREATE TABLE 이상정보
(
    보고서번호 VARCHAR(50),
    이상번호 VARCHAR(50) NOT NULL PRIMARY KEY,
    주행방향 VARCHAR(255),
    거리 REAL NOT NULL DEFAULT 0,
    등급 VARCHAR(255),
    이상항목 VARCHAR(255),
    사분면 VARCHAR(255),
    비고 VARCHAR(255),
    이상그림 LONGBINARY,
    이상그림위치 VARCHAR(8),
    맨홀결함깊이 REAL NOT NULL DEFAULT 0,
    기타 VARCHAR(255),
    기타2 VARCHAR(255),
    기타3 VARCHAR(255),
    UID COUNTER UNIQUE
);

CREATE TRIGGER 이상정보_UID AFTER INSERT ON 이상정보 WHEN NEW.UID IS NULL
BEGIN
    UPDATE 이상정보 SET UID = (SELECT IFNULL(MAX(UID), 0) + 1 FROM 이상정보) WHERE rowid = NEW.rowid;
END;
