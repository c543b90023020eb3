-- 테스트 데이터: 각 테스트는 자기 사용자 seq 를 씁니다.
-- 100: 관리자 (팀: 101, 102), 102: FN_ADMINSEQ 가 100 을 돌려주는 직원, 130: 저장 교체/추가
INSERT INTO N_CUSTOMER (F_SEQ,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR,F_CUST_ADDR_DETAIL,F_CUST_POSTNO,F_CUST_TELNO,F_CUST_DEPT,F_CUST_EMAIL) VALUES
 (N'100',N'가나상사',N'김철수',N'01011112222',N'1168010100',N'역삼동',N'서울 강남구 역삼동',N'101호',N'135080',N'0212345678',N'영업',N'kim@ex.kr'),
 (N'100',N'하늘식품',N'이민호',N'01022223333',N'1168010800',N'대치동',N'서울 강남구 대치동',N'202호',N'135280',N'',N'',N''),
 (N'102',N'사과상사',N'윤서연',N'01033334444',N'1168010100',N'역삼동',N'서울 강남구 역삼동',N'3층',N'135080',N'',N'',N''),
 (N'102',N'별빛전자',N'강동원',N'01044445555',N'1168010100',N'역삼동',N'서울 강남구 역삼동',N'4층',N'135080',N'',N'',N''),
 (N'130',N'본사고객',N'오세훈',N'01055556666',N'1168010100',N'역삼동',N'서울 강남구 역삼동',N'5층',N'135080',N'',N'',N'')
INSERT INTO N_CUSTOMER_CUST (F_SEQ,F_CUST_COMPNM,F_CUST_PRS,F_CUST_HPNO,F_CUST_ADDRDONG,F_CUST_ADDRDONGNM,F_CUST_ADDR,F_CUST_ADDR_DETAIL,F_CUST_POSTNO,F_CUST_TELNO,F_CUST_DEPT,F_CUST_EMAIL) VALUES
 (N'100',N'다라상사',N'박영희',N'01066667777',N'1168010800',N'대치동',N'서울 강남구 대치동',N'1층',N'135280',N'0298765432',N'총무',N'park@ex.kr'),
 (N'100',N'바다무역',N'최수진',N'01077778888',N'1168010800',N'대치동',N'서울 강남구 대치동',N'2층',N'135280',N'',N'',N''),
 (N'101',N'마바상사',N'정우성',N'01088889999',N'4113510300',N'정자동',N'경기 성남시 분당구 정자동',N'7층',N'463010',N'',N'',N''),
 (N'101',N'구름건설',N'한지민',N'01099990000',N'4113510300',N'정자동',N'경기 성남시 분당구 정자동',N'8층',N'463010',N'',N'',N''),
 (N'130',N'지점고객',N'문재인',N'01012121212',N'1168010100',N'역삼동',N'서울 강남구 역삼동',N'6층',N'135080',N'',N'',N'')
INSERT INTO N_CUSTOMER_DEPT (f_admin_seq,f_sawon_seq) VALUES (N'100',N'101'), (N'100',N'102')
INSERT INTO n_addr_code_2 (f_buildingbun,f_dong_name,f_addr_name_2,f_zip_code,f_test) VALUES
 (N'1168010100',N'역삼동  ',N'서울 강남구 역삼동',N'135-080',N'1'),
 (N'1168010800',N'대치동',N'서울 강남구 대치동',N'135-280',N'2'),
 (N'4113510300',N'정자동',N'경기 성남시 분당구 정자동',N'463-010',N'3')
INSERT INTO n_newaddr (f_buildingbun,f_roadnm,f_Sido,f_SiGunGu,f_buildingb,f_buildingb1,f_buildingnm,f_postno,f_bupjungupdong,f_gbn) VALUES
 (N'116801010010001',N'테헤란로',N'서울특별시',N'강남구',N'152',N'0',N'강남파이낸스센터',N'135984',N'역삼동',N'1'),
 (N'116801010010002',N'테헤란로',N'서울특별시',N'강남구',N'231',N'0',N'센터필드',N'135080',N'역삼동',N'2'),
 (N'116801010020001',N'논현로28길',N'서울특별시',N'강남구',N'15',N'2',N'',N'135081',N'역삼동',N'3'),
 (N'111101019010001',N'세종대로',N'서울특별시',N'종로구',N'172',N'0',N'광화문',N'110050',N'세종로',N'1')
GO
