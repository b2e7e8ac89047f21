-- 관리자 DB(Sicasmaster): 사용자, 우편번호, 업데이트 정보
-- 사용자(Users) 행은 서버 운영자가 등록한다. 새 사용자의 Coin 은 0 (Constant.BaseUserCoin).
CREATE DATABASE Sicasmaster CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE Sicasmaster;

CREATE TABLE Users (
    UID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(50),
    UserID VARCHAR(50) NOT NULL,
    UserPwd VARCHAR(100),
    UserLevel TINYINT UNSIGNED NULL,
    Company VARCHAR(100) NULL,
    Department VARCHAR(100) NULL,
    EMail VARCHAR(100),
    Mobile VARCHAR(30),
    Phone VARCHAR(30),
    Zipcode VARCHAR(10),
    Addr VARCHAR(200),
    Addr2 VARCHAR(200),
    Job VARCHAR(50) NULL,
    Homepage VARCHAR(200) NULL,
    Position VARCHAR(50) NULL,
    Coin INT NOT NULL DEFAULT 0,
    Visit INT NOT NULL DEFAULT 0,
    RegDate DATETIME NOT NULL,
    LastCoin INT NULL,
    MembershipDate DATETIME NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Zipcode (
    id INT NOT NULL PRIMARY KEY,
    zipcode VARCHAR(10),
    sido VARCHAR(20),
    gugun VARCHAR(30),
    dong VARCHAR(50),
    ri VARCHAR(50),
    bunji VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

-- regdate 는 version.dat 의 첫 줄과 비교된다 (regdate > 1.25 이면 최신 버젼이 있는 것으로 본다).
CREATE TABLE updatefile (
    lang INT NOT NULL,
    regdate DECIMAL(20,4) NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT INTO Zipcode (id, zipcode, sido, gugun, dong, ri, bunji) VALUES
    (1, '04524', '서울특별시', '중구', '태평로1가', '', '31'),
    (2, '06236', '서울특별시', '강남구', '역삼동', '', '823'),
    (3, '34139', '대전광역시', '유성구', '구성동', '', '373-1'),
    (4, '63122', '제주특별자치도', '제주시', '이도이동', '', '1');

-- 배포판(1.25) 자체의 기록. 이보다 큰 regdate 행만 업데이트를 알린다.
INSERT INTO updatefile (lang, regdate) VALUES (0, 1.25);
