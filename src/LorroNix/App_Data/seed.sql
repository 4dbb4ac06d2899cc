-- The activity types the pages name, and one day of sessions of each type on the day after the database is made,
-- so that they all lie ahead whatever the hour it is made.
INSERT INTO [CLASSTYPE] ([ClassTypeId], [TypeName], [IconName]) VALUES
    (1, 'Hội thảo', 'presentation'),
    (2, 'Học trải nghiệm', 'flask-conical'),
    (3, 'Workshop', 'wrench'),
    (4, 'Tọa đàm', 'messages-square'),
    (5, 'Workshop thực hành', 'hammer');

INSERT INTO [CLASS] ([ClassTypeId], [ClassName], [StartTime], [EndTime], [Capacity], [LecturerName], [RoomNumber], [Description], [IsActive], [TargetAudience])
SELECT t, n, date('now', 'localtime', '+1 day') || ' ' || s, date('now', 'localtime', '+1 day') || ' ' || e, c, l, r, d, 1, a FROM (
    SELECT 1 AS t, 'Giới thiệu Đại học Torvilix' AS n, '08:30:00' AS s, '09:45:00' AS e, 999 AS c, 'Ban Tuyển sinh' AS l, 'Hội trường A' AS r, 'Chương trình đào tạo, học bổng và đời sống sinh viên.' AS d, 'all' AS a
    UNION ALL SELECT 1, 'Tư vấn tuyển sinh', '13:15:00', '14:15:00', 999, 'Ban Tuyển sinh', 'Hội trường A', 'Hỏi đáp về hồ sơ và phương thức xét tuyển.', 'all'
    UNION ALL SELECT 2, 'Trải nghiệm lớp học Kinh doanh', '09:45:00', '11:30:00', 30, 'TS. Nguyễn Minh', 'P.201', 'Một buổi học thật của ngành Kinh doanh.', 'Học sinh'
    UNION ALL SELECT 2, 'Trải nghiệm lớp học Công nghệ', '14:15:00', '15:50:00', 30, 'ThS. Trần Hà', 'P.305', 'Lập trình cơ bản cùng giảng viên.', 'Học sinh'
    UNION ALL SELECT 3, 'Workshop Thiết kế số', '09:45:00', '11:30:00', 25, 'ThS. Lê Quang', 'Lab 1', 'Thực hành thiết kế đồ họa.', 'all'
    UNION ALL SELECT 3, 'Workshop Truyền thông', '14:15:00', '15:50:00', 25, 'ThS. Phạm Lan', 'Lab 2', 'Làm video ngắn trên điện thoại.', 'all'
    UNION ALL SELECT 4, 'Tọa đàm cùng cựu sinh viên', '11:30:00', '12:30:00', 100, 'Cựu sinh viên', 'P.101', 'Chia sẻ về việc học và làm.', 'all'
    UNION ALL SELECT 4, 'Tọa đàm dành cho phụ huynh', '15:50:00', '16:45:00', 100, 'Ban Giám hiệu', 'P.101', 'Chi phí, học bổng và an toàn.', 'Phụ huynh'
    UNION ALL SELECT 5, 'Workshop Robot', '12:30:00', '13:15:00', 40, 'KS. Võ Nam', 'Lab 3', 'Lắp ráp và điều khiển robot.', 'all'
);
